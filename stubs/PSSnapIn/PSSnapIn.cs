// Stand-in for Windows PowerShell's PSSnapIn base class. PowerShell 7 has no snap-ins and never loads
// this class: the snap-in assemblies are imported as binary modules with Import-Module. It exists so
// that each snap-in's own class keeps its form.
namespace System.Management.Automation
{
    public abstract class PSSnapIn
    {
        public abstract string Name { get; }

        public abstract string Vendor { get; }

        public abstract string Description { get; }

        public virtual string[] Formats
        {
            get { return null; }
        }

        public virtual string[] Types
        {
            get { return null; }
        }
    }
}
