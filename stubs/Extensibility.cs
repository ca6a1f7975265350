// Stand-in for the host's extensibility API, which can't be had here: only what the filter uses.
namespace Alvivex.Beebox.Extensibility
{
    public abstract class BeeboxTextFilter
    {
        public abstract string ExtensionID { get; }
        public abstract bool EnableByDefault { get; }
        public abstract string Name { get; }
        public abstract string UITitle { get; }
        public abstract string Description { get; }
        public abstract string Version { get; }
        public abstract string Author { get; }
        public abstract bool IsMatch(Segment segment, IExtensionConfiguration parameters);
    }

    public class Segment
    {
        public string Source { get; set; }
        public string Target { get; set; }
    }

    public interface IExtensionConfiguration
    {
    }
}
