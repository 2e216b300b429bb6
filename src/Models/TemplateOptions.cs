namespace CashMaker.Models
{
    /// <summary>
    /// Options of a template.
    /// </summary>
    public class TemplateOptions
    {
    }
}
