/*
 * Groups two nested enums, each offering exactly two named choices.
 */
namespace SGKMustahsil
{
    public class SGKEnum
    {
        public enum EvrakTipi { Borc, Kesinti }
        public enum AlimOncedenmiGerceklesti { Evet, Hayir }
    }
}
