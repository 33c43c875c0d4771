/*
 * Entity for a registered account. pass holds a Crypto hash, dp an image path under /Images/, and
 * Matric and Intermediate the marks that puCit weights. Validation rules come from annotations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace University_Hub.Models
{
    [MetadataType( typeof(annotations))]
    public partial class user
    {
        /// <summary>
        /// Starts with an empty comment set, so the collection is never null for a new user.
        /// </summary>
        public user()
        {
            this.comments = new HashSet<comment>();
        }
    
        public int Id { get; set; }
        public string name { get; set; }
        public string lname { get; set; }
        public string email { get; set; }
        public string pass { get; set; }
        public string gender { get; set; }
        public string contact { get; set; }
        public string dp { get; set; }
        public Nullable<int> Matric { get; set; }
        public Nullable<int> Intermediate { get; set; }

        public virtual ICollection<comment> comments { get; set; }      
    }
}
