/*
 * Declares the contract PasswordQuality implements: settable CharType checks, length limits, a
 * requirements flag, a display label and colour, a Calculate step, and Quality overloads with and
 * without a password.
 */
using System.Drawing;

namespace Lannetra.Components.BalloonControls{
    public interface IPasswordQuality{

        CharType CapitalLetters { get; set; }
        CharType Digits { get; set; }
        bool LannetraMinimumRequirementsMet { get; set; }
        int Length { get; set; }
        CharType LowerCaseLetters { get; set; }
        int MinLength { get; set; }
        Color QualityColor { get; set; }
        string QualityLabel { get; set; }
        CharType RepeatedCharacters { get; set; }
        CharType SpecialCharacters { get; set; }

        void Calculate(string password);

        float Quality();
        float Quality(string password);
    }
}
