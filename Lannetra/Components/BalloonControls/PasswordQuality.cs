/*
 * Scores a password up to 100 and sorts it into one of three stages, each with a label and colour.
 * Calculate runs each CharType regex and combines the pool of character groups used with the
 * length into a score. It then applies the repeat penalty, the 100 cap and the requirements cap
 * before picking the stage. Quality() only returns what the last Calculate left.
 */
using System;
using System.Linq;
using System.Drawing;

namespace Lannetra.Components.BalloonControls {

    public class PasswordQuality : IPasswordQuality{

        private enum QualityStage { Schlecht, Mittel, Gut};
        /// <summary>
        /// Last computed score; 0 until Calculate runs.
        /// </summary>
        private float _quality;



        public PasswordQuality(){
            MinLength = 8;


            // The numbers are pool sizes for the score, 100 in total; the repeat pattern, four
            // equal characters in a row, gets none.
            CapitalLetters = new CharType(@"[A-ZÖÄÜẞ]", 30);
            LowerCaseLetters = new CharType(@"[a-zöäüß]", 30);
            Digits = new CharType(@"[0-9]",10);
            SpecialCharacters = new CharType(@"[^a-zöäüßA-ZÖÄÜẞ0-9]", 30);
            RepeatedCharacters = new CharType(@"(.)\1{3,}");
        }


        public CharType CapitalLetters { get; set; }
        public CharType LowerCaseLetters { get; set; }
        public CharType Digits { get; set; }
        public CharType SpecialCharacters { get; set; }
        public CharType RepeatedCharacters { get; set; }
        public string QualityLabel { get; set; }
        public Color QualityColor { get; set; }
        public int Length {get; set;}
        public int MinLength {get; set;}
        public bool LannetraMinimumRequirementsMet { get; set; }



        /// <summary>
        /// Regex.IsMatch rejects null, so a null password throws at the first Check.
        /// </summary>
        public void Calculate(string password){                           
            CapitalLetters.Check(password);
            LowerCaseLetters.Check(password);
            Digits.Check(password);
            SpecialCharacters.Check(password);

            Length = password.Length;


            int differentPossibleCharsInTotal = ((CapitalLetters.DifferentPossibleChars +
                    LowerCaseLetters.DifferentPossibleChars +
                    Digits.DifferentPossibleChars +
                    SpecialCharacters.DifferentPossibleChars));


            int differentPossibleCharsActuallyUsed = 0;
            differentPossibleCharsActuallyUsed += CapitalLetters.Contained ? CapitalLetters.DifferentPossibleChars : 0;
            differentPossibleCharsActuallyUsed += LowerCaseLetters.Contained ? LowerCaseLetters.DifferentPossibleChars : 0;
            differentPossibleCharsActuallyUsed += Digits.Contained ? Digits.DifferentPossibleChars : 0;
            differentPossibleCharsActuallyUsed += SpecialCharacters.Contained ? SpecialCharacters.DifferentPossibleChars : 0;



            // The special class matches anything else, so a non-empty password uses a pool of at
            // least 10; an empty one gives Math.Pow(0, 0) = 1 and a zero first term.
            double passwordDifferent = Math.Pow(differentPossibleCharsActuallyUsed, password.Length);

            // For "Abcdefg1" the pool is 70 of 100: 8·ln70/(12·ln100)·65 ≈ 40, and 70/100 is 0 in
            // int arithmetic, so 1.2^8/1.3^12·35 ≈ 6.5, about 46 in all; twelve characters using
            // all four groups score exactly 100.
            _quality = (float) (
                        (Math.Log(passwordDifferent)/ Math.Log(Math.Pow(differentPossibleCharsInTotal, 12))*65) +
                        (Math.Pow(1.2 + (differentPossibleCharsActuallyUsed/differentPossibleCharsInTotal) * 0.1, password.Length) / Math.Pow(1.3,12) * 35)
                        );



            // ToBeChecked starts false and is set nowhere here, so the penalty applies only once a
            // caller enables it.
            if(RepeatedCharacters.ToBeChecked){
                RepeatedCharacters.Check(password);
                // Example: 90 becomes min(60, 50) = 50.
                _quality = RepeatedCharacters.Contained ? Math.Min(_quality * (float)2/3, 50) : _quality;
            }

            // Either term can exceed its share for long passwords, hence the cap.
            if(_quality > 100)
                _quality = 100;



           
            LannetraMinimumRequirementsMet = AreLannetraRequirementsMet();

            // Keeps passwords that fail the requirements out of the Gut range above 68.
            if (!LannetraMinimumRequirementsMet && _quality > 68)
                _quality = 67;


            SetQualityStage(_quality);


        }

        public float Quality(string password) {            
            Calculate(password);
            return _quality;            
        }


        public float Quality() {
            return _quality;
        }






        #region Helper 
        /// <summary>
        /// Needs 8 or more characters and two of three groups, with letters of either case counting
        /// as one: "Passwort" fails, "abcdefg1" passes.
        /// </summary>
        private bool AreLannetraRequirementsMet(){

            bool requirementsMet = true;

            int charTypes = 0;

            charTypes += CapitalLetters.Contained || LowerCaseLetters.Contained ? 1 : 0;
            charTypes += Digits.Contained ? 1 : 0;
            charTypes += SpecialCharacters.Contained ? 1 : 0;

            requirementsMet &= Length >= 8 && charTypes >= 2 ;

            return requirementsMet;

        }


        private void SetQualityLabelAndColor(QualityStage _qualityStage) {

            switch (_qualityStage){
                case QualityStage.Schlecht:
                    QualityLabel = "schlecht";
                    QualityColor = Color.FromArgb(208, 1, 27);

                    break;

                case QualityStage.Mittel:
                    QualityLabel = "mittel";
                    QualityColor = Color.FromArgb(248, 231, 29);
                        
                    break;
                case QualityStage.Gut:
                    QualityLabel =  "gut";
                    QualityColor =  Color.FromArgb(126, 211, 33);
                    break;
            }
        }

        /// <summary>
        /// Meeting the requirements guarantees at least Mittel, so "abcdefg1", scoring about 41, is
        /// Mittel; otherwise Mittel needs 53.
        /// </summary>
        private void SetQualityStage(double quality) {
            QualityStage stage;

            if (quality > 68 && LannetraMinimumRequirementsMet)
                stage = QualityStage.Gut;
            else if (quality >= 53 || LannetraMinimumRequirementsMet)
                stage = QualityStage.Mittel;
            else
                stage = QualityStage.Schlecht;


            SetQualityLabelAndColor(stage);
        }




        #endregion    

    }



    /// <summary>
    /// Check stores in Contained whether the regex matches anywhere in the word; a CharType built
    /// without a pool size keeps DifferentPossibleChars at 0.
    /// </summary>
    public class CharType{

        public CharType(string regularExpressionString, int? charAmount = null){
            Regex = new System.Text.RegularExpressions.Regex(regularExpressionString);
            if(charAmount != null)
                DifferentPossibleChars = (int)charAmount;
        }

        public bool Contained { get; set; }
        public System.Text.RegularExpressions.Regex Regex { get; set; }
        public bool ToBeChecked { get; set; }
        public int DifferentPossibleChars { get; set; }


      public void Check(string word) {
         Contained = Regex.IsMatch(word);
        }
    }
}
