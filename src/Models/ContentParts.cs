/*
 * Entry types of Content's lists.
 */
namespace CashMaker.Models
{
    public class Review
    {
    }

    public class Spec
    {
    }

    public class DetailCtn
    {
    }
}
