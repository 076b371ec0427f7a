/*
 * Groups one camera's parameters, each held as an unparsed string with no validation.
 */
namespace VM_to_TerraPhoto
{
    struct Camera
    {
        public string CameraIndex;
        public string Height;
        public string Width;
        public string Focus;
        public string Dx;
        public string Dy;
        public string K1;
        public string K2;
        public string P1;
        public string P2;
    }
}
