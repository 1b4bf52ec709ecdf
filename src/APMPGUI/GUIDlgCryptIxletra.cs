/*
 * Dialog that inherits GUIDlgSafe unchanged; tests pair it with the list-taking filter.
 */
namespace APMPGUI {
    public  class GUIDlgCryptIxletra : GUIDlgSafe {
    }
}
