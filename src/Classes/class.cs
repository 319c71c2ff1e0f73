/*
 * Two plain data holders for access rights, each filled fully by its constructor, with public
 * setters.
 */
using System.Data;
using System.Data.OleDb;
using System.Resources;
using System.Windows.Forms;

namespace ValdaLor.Classes
{
    /// <summary>
    /// An access kind: an id, a name, an integer value and the AccessRules it maps to.
    /// </summary>
    public class AccessType
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private int _Value;
        public int Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        private AccessRules _Rule;
        public AccessRules Rule
        {
            get { return _Rule; }
            set { _Rule = value; }
        }

        public AccessType(int id, string name, int value, AccessRules rule)
        {
            this.Id = id;
            this.Name = name;
            this.Value = value;
            this.Rule = rule;
        }
    }

    /// <summary>
    /// A form that access can be granted on: an id, a name, a tag, the name held in NameFa, and its
    /// integer access value.
    /// </summary>
    public class AccessForm
    {
        private int _Id;
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _Tag;
        public string Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }

        private string _NameFa;
        public string NameFa
        {
            get { return _NameFa; }
            set { _NameFa = value; }
        }

        private int _AccessValue;
        public int AccessValue
        {
            get { return _AccessValue; }
            set { _AccessValue = value; }
        }

        /// <summary>
        /// The fa argument is stored in NameFa, and value in AccessValue.
        /// </summary>
        public AccessForm(int id, string name, string tag, string fa, int value)
        {
            this.Id = id;
            this.Name = name;
            this.Tag = tag;
            this.NameFa = fa;
            this.AccessValue = value;
        }
    }
}
