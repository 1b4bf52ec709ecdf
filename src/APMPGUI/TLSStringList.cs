namespace APMPGUI {
    // The native drop list; RefCount is the references held on it.
    public struct TLSStringList {
        public int RefCount;
    }
}
