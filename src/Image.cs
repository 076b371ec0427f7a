/*
 * Holds one image's fields as unparsed strings; Camera is a string, not a Camera struct, so
 * callers must match them.
 */
namespace VM_to_TerraPhoto
{
    struct Image
    {
        public string Name;
        public string Camera;
        public string Xecef;
        public string Yecef;
        public string Zecef;
        public string Omega;
        public string Phi;
        public string Kappa;
        public string Date;
        public string Time;
        public string gpsTime;
    }
}
