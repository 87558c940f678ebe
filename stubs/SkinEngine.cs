// Stand-in for the third-party Sunisoft.IrisSkin skin renderer, which is not rebuilt here.
// It keeps the settings the program gives it and draws no skin.
using System.ComponentModel;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine : Component
    {
        public SkinEngine(Component owner)
        {
        }

        public string SerialNumber { get; set; }
        public string SkinFile { get; set; }
        public bool Active { get; set; }
    }
}
