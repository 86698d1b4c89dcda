// Stand-in for the DevExpress UI suite: the three-state boolean used across the suite.
namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}
