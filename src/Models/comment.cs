/*
 * Entity for a stored comment; a null userId means it has no author.
 */
using System;

namespace University_Hub.Models
{
    public partial class comment
    {
        public int Id { get; set; }
        public string description { get; set; }
        public Nullable<int> userId { get; set; }
        public virtual user user { get; set; }
    }
}
