/*
 * Holds the settings of one update step: loge type, step number, phase and a raw parameter string,
 * each replaceable through its setter.
 */
namespace Tallatix.GlobalEventParams
{
    public class UpdateStepParams
    {
        public enum LogeType { Standard, Pro }

        /// <summary>
        /// Values follow declaration order, so PreStep is 0, Step is 1 and PostStep is 2.
        /// </summary>
        public enum UpdatePhase { PreStep, Step, PostStep }

        private LogeType _logeType;
        private int _step;
        private UpdatePhase _phase;
        private string _params;


        public UpdateStepParams(
            int logeType,
            int step,
            int phase,
            string parameters
            )
        {
            // The int-to-enum casts do not validate, so an out-of-range value such as 5 is stored
            // as is instead of throwing.
            _logeType = (LogeType)logeType;
            _step = step;
            _phase = (UpdatePhase)phase;
            _params = parameters;
        }

        public LogeType Loge { get => _logeType; set => _logeType = value; }

        public int Step { get => _step; set => _step = value; }

        public UpdatePhase Phase { get => _phase; set => _phase = value; }

        public string Params { get => _params; set => _params = value; }
    }
}
