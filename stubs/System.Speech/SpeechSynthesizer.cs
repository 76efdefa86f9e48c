// Stand-in for System.Speech's SpeechSynthesizer, which Mono does not have. Headlines only
// creates one beside its SAPI voice and never speaks through it, so it has no members.
namespace System.Speech.Synthesis
{
    public class SpeechSynthesizer
    {
    }
}
