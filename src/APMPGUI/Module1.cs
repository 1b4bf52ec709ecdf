namespace APMPGUI {
    public static class Module1 {
    
            public static unsafe void swr(TLSOwner* pLSOwner)
                {
                    pLSOwner->RefCount++;
                }
            public static unsafe void sws(TLSOwner* pLSOwner)
                {
                    pLSOwner->RefCount--;
                }
            public static unsafe void swn(TLSStringList* pStringList)
                {
                    pStringList->RefCount--;
                }
    }
}
