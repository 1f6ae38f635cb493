/*
 * Plain group record that ApGroupManager serializes to XML: a numeric id, a name and the MAC
 * strings of the member APs.
 */
using System.Collections.Generic;

namespace APManagerApplication
{
    public class ApGroup
    {
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private List<string> aps;

        public List<string> Aps
        {
            get { return aps; }
            set { aps = value; }
        }
    }
}
