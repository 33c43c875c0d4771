/*
 * Back-office pages for an admin session: a dashboard with user and university counts, forms to
 * add, update and remove universities, and actions that delete users or comments or list one
 * user's comments. OnActionExecuting runs before every action and redirects home unless the
 * session flag is set. All actions share one database context field. Each change is saved with
 * SaveChanges before the Index view is rendered, and a record that can't be found yields the Error
 * view instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using University_Hub.Models;

namespace University_Hub.Controllers
{
    public class AdminController : Controller
    {
        /// <summary>
        /// Created along with the controller, so each request's actions work against a fresh
        /// context.
        /// </summary>
        DatabaseEntites db = new DatabaseEntites();
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // The pattern match succeeds only for a boxed bool true, so a missing or non-bool
            // session value also redirects; setting Result stops the requested action from
            // running.
            if (!(Session["admin"] is true)) filterContext.Result = RedirectToAction("Index", "Home");
        }
        // GET: Admin
        public ActionResult Index()
        {
            ViewBag.userCount = (from a in db.users
                     select a.Id).Count();

            ViewBag.uniCount = (from a in db.universities
                     select a.Id).Count();

            return View();
        }
        public ActionResult AdminAddUni()
        {
            return View();
        }
        public ActionResult AdminUpdateUni()
        {
            return View();
        }
        public ActionResult AdminRemoveUni()
        {
            return View();
        }
        public ActionResult RemoveUser()
        {
            return View();
        }
        public ActionResult Uniadded(university u)
        {
            db.universities.Add(u);
            db.SaveChanges();
            return View("Index");
        }

        public ActionResult UniUpdated(university u)
        {
            // Universities are looked up by name, not by Id, and only the first match is updated.
            var u1 = db.universities.FirstOrDefault(a => a.uniName == u.uniName);
            if (u1 == null)
            {
                return View("Error");
            }
            u1.uniName = u.uniName;
            u1.degree1 = u.degree1;
            u1.degree2 = u.degree2;
            u1.degree3 = u.degree3;
            u1.degree1info = u.degree1info;
            u1.degree2info = u.degree2info;
            u1.degree3info = u.degree3info;
            u1.city = u.city;
            db.SaveChanges();
            return View("Index");
        }

        public ActionResult Removed(university u)
        {
            var n = db.universities.FirstOrDefault(a => a.uniName == u.uniName);
            if (n == null)
            {
                return View("Error");
            }
            db.universities.Remove(n);
            db.SaveChanges();
            return View("Index");

        }
        public ActionResult userRemoved(user us)
        {
            // Users and comments, unlike universities, are matched by their primary key Id.
            var user = db.users.FirstOrDefault(a => a.Id == us.Id);
            if (user == null)
            {
                return View("Error");
            }
            db.users.Remove(user);
            db.SaveChanges();
            return View("Index");

        }
        public ActionResult viewComments()
        {

            return View();
        }
        public ActionResult comment(user u)
        {
            // Yields an empty list rather than Error when the user has no comments.
            var l = db.comments.Where(a => a.userId == u.Id).ToList();
            return View(l);
        }
        public ActionResult userView(user b)
        {
            // The view receives a null model when no user has that Id.
            return View(db.users.FirstOrDefault(a => a.Id == b.Id));
        }
        public ActionResult delComments()
        {
            return View();
        }
        public ActionResult dComments(comment c)
        {
            var c1 = db.comments.FirstOrDefault(b => b.Id == c.Id);
            if (c1 == null)
            {
                return View("Error");
            }
            db.comments.Remove(c1);
            db.SaveChanges();
            return View("Index");
        }

    }
}
