/*
 * Holds an empty marker interface and the two-state progress status.
 */
namespace EASE.DLLInterfaces.SoundSource
{
    public interface IBaseSoundSource
    {
    }

    public enum ChangedStatus { InProgress, Finished }
}
