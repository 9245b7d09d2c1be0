/*
 * Holds a phrase and a case-sensitivity flag, which default to an empty phrase and false.
 */
namespace UIControls.SpecialPanel
{
   public class EvaluationData
   {
      private string phrase = string.Empty;
      private bool caseSensitive = false;

      public string Phrase
      {
         get { return phrase; }
         set { phrase = value; }
      }

      public bool CaseSensitive
      {
         get { return caseSensitive; }
         set { caseSensitive = value; }
      }

      public EvaluationData() : base()
      {
      }

      /// <summary>
      /// There is no null check, so passing null leaves Phrase null rather than empty.
      /// </summary>
      public EvaluationData(string phrase) : this()
      {
         this.phrase = phrase;
      }

      /// <summary>
      /// Chains through the one-argument constructor, so the phrase is set first and only the flag
      /// is assigned here.
      /// </summary>
      public EvaluationData(string phrase, bool caseSensitive)
         : this(phrase)
      {
         this.caseSensitive = caseSensitive;
      }
   }
}
