namespace APMPGUI {
    // The native owner; RefCount is the references held on it.
    public struct TLSOwner {
        public int RefCount;
    }
}
