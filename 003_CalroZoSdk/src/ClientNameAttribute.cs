/*
 * Attaches one or more client names to a field; because it is internal, only code inside this
 * assembly can apply it.
 */
using System;

namespace CalroZo.Sdk
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    class ClientNameAttribute : Attribute
    {
        string name;

        public ClientNameAttribute(string name)
        {
            this.Name = name;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
