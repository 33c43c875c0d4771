/*
 * Serves the site's pages: login against stored password hashes or admin settings, sign-up with an
 * optional profile image, university search by name or city, merit figures and comments.
 * Session["user"] holds the logged-in entity; Index, Sresult and AllUni check it, and Savecomments
 * uses its Id. Search also sets Session["userName"], which puCit reads, and Session["admin"];
 * LogOut clears them all.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Helpers;
using System.Web.Mvc;
using University_Hub.Models;

namespace University_Hub.Controllers
{
    public class HomeController : Controller
    {
        
        /// <summary>
        /// One context per controller instance, shared by every action for its queries and saves.
        /// </summary>
        DatabaseEntites db = new DatabaseEntites();
        public ActionResult Index()
        {
            if (Session["user"] == null)
            {
                return View("Index");
            }
            else
            {
                
                return View("Search");
            }  
            
        }
        public ActionResult SignUp()
        {
            return View();
        }

        //Login

        public ActionResult Search(user b)
        {
            
            // Filters by name in SQL, then checks each candidate's hash in memory after ToList; a
            // null password is checked as an empty string, and the first match wins.
            var user = db.users.Where(a => a.name == b.name).ToList().FirstOrDefault(a => Crypto.VerifyHashedPassword(a.pass, b.pass ?? ""));
                Session["userName"] = user?.name;

            //check for admin
          
           Session["user"] = user;
            // Admin login bypasses the users table: the name must equal the adminName setting and
            // the password must verify against the hashed adminPass setting. The flag is stored
            // even when false, so the cast below always finds a bool.
            Session["admin"] = b.name == WebConfigurationManager.AppSettings["adminName"] && Crypto.VerifyHashedPassword(WebConfigurationManager.AppSettings["adminPass"], b.pass ?? "");
            if ((bool)Session["admin"]) {
                return RedirectToAction("Index","Admin");
            } 
            
                // A non-admin with no matching user gets the Error view, and Session["user"] stays
                // null.
                if (user != null)
                {
                    return View();
                }
                return View("Error");
        }
       
        // Searching Result page
        public ActionResult Sresult(university u)
        {
            var comments=db.comments.ToList();
            var info=db.users.ToList();
            ViewBag.ulist = info;

            ViewBag.comments = comments;

            if (Session["user"] != null) {
                // The single input field is compared against both university names and cities.
                var uni = db.universities.Where(a => a.uniName == u.uniName || a.city==u.uniName);
                List<university> list=uni.ToList();
                var inCity=new List<university>();
                // An exact name match returns at once, leaving Session["inCity"] as it was.
                // Otherwise every city match is collected, so a city with three universities
                // stores those three.
                foreach (var item in list)
                {
                    if (u.uniName == item.uniName)
                    {
                        inCity.Add(item);
                        return View(list);
                    }
                    else if (u.uniName == item.city)
                    {
                        inCity.Add(item);
                    }  
                }
                    Session["inCity"] = inCity;
                    return View(list);
            }
            else
            {
                return View("Index");
            } 
            
           
           
        }
        public ActionResult About()
        {
            return View();
        }

        public ActionResult Contact()
        {
            return View();
        }



   //SIGN UP     
         
        public ActionResult registered(user u)
        {
            // The new Id is the highest existing Id plus one, and it also names the saved image
            // file.
            u.Id = new Uni().GetId();
            u.pass = Crypto.HashPassword(u.pass ?? "");
            for (int i = 0; i < Request.Files.Count; i++)
            {
                var file = Request.Files[i];
                // The extension is the text after the last dot, so for Id 7 "me.photo.png" is
                // saved as "7.png". A name with no dot, an extension with invalid file-name
                // characters, or a non-image MIME type is skipped.
                var x = file.FileName.Split('.');
                var ext = x[x.Length - 1];
                if (x.Length < 2 || ext.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 ||
                    !MimeMapping.GetMimeMapping(u.Id + "." + ext).StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                u.dp = u.Id + "." + ext;
                file.SaveAs(Server.MapPath("~/Images/" + u.dp));
            }

            // With several valid images the last one is kept; with none, dp is null and the path
            // becomes just "/Images/".
            u.dp = "/Images/" + u.dp;
            db.users.Add(u);
            db.SaveChanges();

            return View("Index");
        }
  
        public ActionResult AllUni() {
            
                if (Session["user"] != null)
                {
                    return View(db.universities.ToList());
                }
                else
                {
                    return View("Index");
                }  
            
           
        }
        public ActionResult LogOut()
        {
            Session.Clear();
            return RedirectToAction("Index");
        }

        [HttpPost]
        public ActionResult puCit()
        {
            string userName = (string)Session["userName"];
            // Both queries match every user with the session's name, and each loop below keeps the
            // last row's value.
            var matric = db.users.Where(a => a.name == userName).Select(a => a.Matric);
            var inter = db.users.Where(a => a.name == userName).Select(a => a.Intermediate);

            foreach(var i in matric)
            {
                // Matric is weighted 25% and Intermediate 45%, so Matric 900 gives 225; a null
                // mark gives null.
                ViewBag.merit = (i * 0.25);
            }

            foreach (var i in inter)
            {
                ViewBag.inter =(i *0.45);
            }

            var uniName = Request["option"];
            var uni = db.universities.FirstOrDefault(a => a.uniName == uniName);
            return View(uni);
        }


        
            // Comments are Saving

            public ActionResult Savecomments(comment c)
            {
                var user = (user)Session["user"];
                c.userId = user.Id;
                // This form field picks the city whose universities Sresult shows again after the
                // save.
                var city = Request["city"];
                db.comments.Add(c);
                db.SaveChanges();

                var comments = db.comments.ToList();
                var info = db.users.ToList();
                ViewBag.ulist = info;

                ViewBag.comments = comments;
                var uni = db.universities.Where(x => x.city.Equals(city)).ToList();

                return View("Sresult", uni);

            }
        



            public ActionResult userInfo() {

                var user = (user)Session["user"];
                return View(user);
            
            }

        public ActionResult userInfos(string id) {
    
            // Looks a profile up by name, not by Id; the first match is shown, and an unknown name
            // passes null to the view.
            var user = db.users.FirstOrDefault(a => a.name == id);
            return View("userInfo",user);
        }


       
    }
}
