/*
 * Pointer helpers that raise or lower RefCount in place on the owner and list structs.
 */
namespace APMPGUI {
    public static class NativeRefs {
    
            /// <summary>
            /// Callers must pass a non-null pointer to a struct that is still alive.
            /// </summary>
            public static unsafe void AddOwnerRef(TLSOwner* pLSOwner)
                {
                    pLSOwner->RefCount++;
                }
            public static unsafe void ReleaseOwnerRef(TLSOwner* pLSOwner)
                {
                    pLSOwner->RefCount--;
                }
            public static unsafe void ReleaseStringListRef(TLSStringList* pStringList)
                {
                    pStringList->RefCount--;
                }
    }
}
