// Stand-in for Lannetra.Components.Telemetry, the client of the maker's usage-statistics service
// (not here, not rebuilt): no telemetry session is ever started, so GetCurrentInstance gives null
// and the callers record nothing.
namespace Lannetra.Components.Telemetry
{
    public enum AggregationType
    {
        Sum,
        CountAll
    }

    public class Field
    {
        public Field(string name, int value, AggregationType aggregationType)
        {
            Name = name;
            Value = value;
            AggregationType = aggregationType;
        }

        public string Name { get; private set; }
        public int Value { get; private set; }
        public AggregationType AggregationType { get; private set; }
    }

    public class Record
    {
        public Record(string name, params Field[] fields)
        {
            Name = name;
            Fields = fields;
        }

        public string Name { get; private set; }
        public Field[] Fields { get; private set; }
    }

    public interface ITelemetry
    {
        void AddRecord(Record record, bool aggregate);
    }

    public class Telemetry : ITelemetry
    {
        private Telemetry()
        {
        }

        public static Telemetry GetCurrentInstance()
        {
            return null;
        }

        public void AddRecord(Record record, bool aggregate)
        {
        }
    }
}
