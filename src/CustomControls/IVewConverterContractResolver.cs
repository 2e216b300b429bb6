/*
 * Makes Json.NET return no converter for concrete types implementing IView, so they serialize
 * through the default contract, while all other types resolve their converter normally.
 */
namespace CashMaker.CustomControls
{
    using Newtonsoft.Json.Serialization;
    using System;
    using System.Reflection;
    using Newtonsoft.Json;

    public class IVewConverterContractResolver : DefaultContractResolver
    {
        protected override JsonConverter ResolveContractConverter(Type objectType)
        {
            if (typeof(IView).IsAssignableFrom(objectType) && !objectType.IsAbstract)
                return null;

            return base.ResolveContractConverter(objectType);
        }
    }
}
