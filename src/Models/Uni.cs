/*
 * Creates user Ids as the highest stored Id plus one, or 1 for an empty table, and adds users
 * through its own context.
 */
using System.Linq;
using System.Web;

namespace University_Hub.Models
{
    public class Uni
    {
        public int GetId()
        {
            var max = db.users.Max(p => (int?)p.Id) ?? 0;
            return max + 1;
        }
        public bool addPic(user a)
        {
            var result = db.users.Add(a);
            if (result != null)
            {
                db.SaveChanges();
                return true;
            }
            return false;
        }
        DatabaseEntites db = new DatabaseEntites();
    }
}
