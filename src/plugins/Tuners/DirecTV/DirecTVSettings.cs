using TvDatabase;

namespace DirecTV
{
    public class DirecTVSettings
    {
        /// <summary>
        /// Kept when no setting is stored for this card.
        /// </summary>
        string _serialPortName = "COM1";

        /// <summary>
        /// Loads the card's settings from the database
        /// </summary>
        public void LoadSettings(TvBusinessLayer layer, int cardId)
        {
            _serialPortName = layer.GetSetting("directvtuner" + cardId + "serialport", _serialPortName).Value;
        }

        /// <summary>
        /// Saves the card's settings to the database
        /// </summary>
        public void SaveSettings(TvBusinessLayer layer, int cardId)
        {
            // Fetching first reuses the card's existing tag, and Persist then stores the new
            // value.
            Setting setting = layer.GetSetting("directvtuner" + cardId + "serialport", _serialPortName);
            setting.Value = _serialPortName;
            setting.Persist();
        }
    }
}
