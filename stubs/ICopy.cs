// Stand-in for the maker's common interfaces library, which can't be had here: only the member
// that ProgramFile implements.
namespace Common.Public.Interfaces
{
    public interface ICopy
    {
        bool CopyTo(object obj);
    }
}
