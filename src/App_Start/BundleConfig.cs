/*
 * Offers a bundle registration hook that adds nothing to the collection passed in.
 */
using System.Web.Optimization;

namespace University_Hub
{
    public class BundleConfig
    {
        public static void RegisterBundles(BundleCollection bundles)
        {
        }
    }
}
