// Stand-in for MvvmCross's IMvxDisposeSource: the activities declare DisposeCalled themselves.
namespace MvvmCross.Base
{
    public interface IMvxDisposeSource
    {
    }
}
