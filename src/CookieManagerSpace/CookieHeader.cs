/*
 * Plain value record of three int header fields, with no behaviour.
 */
namespace CookieManagerSpace
{
    public struct CookieHeader
    {
        public int fourcc;
        public int version;
        public int raw_file_size;
    }
}
