/*
 * Holds one CNC command together with its code, offset from start or end, length and tolerance,
 * and raises PropertyChanged from every setter so that bound views can follow edits.
 */
using ObvaRen.MepUtils.StorageClasses.CNC;
using System.ComponentModel;

namespace ObvaRen.ElementExtentions.StorageClasses.CNC.DataClasses
{
    public class CncCommandInfo : INotifyPropertyChanged
    {
        private CncCommand command = null;
        private string commandCode = "";
        private double dimensionFromStartEnd;
        private double commandTolerance;
        private double commandLength;

        /// <summary>
        /// Leaves every field at its default: a null command, an empty code, and 0 for the three
        /// numbers.
        /// </summary>
        public CncCommandInfo()
        {
            
        }


        /// <summary>
        /// The length comes before the tolerance here, unlike the field order. Fields are written
        /// directly, so no PropertyChanged fires while the object is built.
        /// </summary>
        public CncCommandInfo(CncCommand command, string commandCode, double dimensionFromStartEnd, double commandLength, double commandTolerance)
        {
            this.command = command;
            this.commandCode = commandCode;
            this.dimensionFromStartEnd = dimensionFromStartEnd;
            this.commandLength = commandLength;
            this.commandTolerance = commandTolerance;
        }


        public CncCommand Command
        {
            get => command;
            // Notifies on every assignment, even when the new value equals the old one.
            set { command = value; OnPropertyChanged(nameof(Command)); }
        }

        public string CommandCode
        {
            get => commandCode;
            set { commandCode = value; OnPropertyChanged(nameof(CommandCode)); }
        }

        public double DimensionFromStartEnd
        {
            get => dimensionFromStartEnd;
            set { dimensionFromStartEnd = value; OnPropertyChanged(nameof(DimensionFromStartEnd)); }
        }

        public double CommandTolerance
        {
            get => commandTolerance;
            set { commandTolerance = value; OnPropertyChanged(nameof(CommandTolerance)); }
        }

        public double CommandLength { get => commandLength; set { commandLength = value; OnPropertyChanged(nameof(CommandLength)); } }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null and the call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
