// Stand-in for Microsoft.AspNet.Web.Optimization, which no registry here serves: only what the site calls.
// The site registers no bundles, so the collection holds none.
namespace System.Web.Optimization
{
    public class BundleCollection { }

    public static class BundleTable
    {
        public static BundleCollection Bundles { get; } = new BundleCollection();
    }
}
