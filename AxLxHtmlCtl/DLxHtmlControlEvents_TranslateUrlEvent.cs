/*
 * Stores dwTranslate, bstrURLIn and phres from the constructor; pbstrURLOut has no parameter, so
 * it stays null until some code assigns it.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_TranslateUrlEvent
    {
        public int dwTranslate;
        public string bstrURLIn;
        public string pbstrURLOut;
        public int phres;

        public DLxHtmlControlEvents_TranslateUrlEvent(
            int dwTranslate,
            string bstrURLIn,
            int phres)
        {            
            this.dwTranslate = dwTranslate;
            this.bstrURLIn = bstrURLIn;
            this.phres = phres;
        }
    }
}
