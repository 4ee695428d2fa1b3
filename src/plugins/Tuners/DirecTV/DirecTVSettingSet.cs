using System;
using System.Collections.Generic;
using SetupTv;
using TvDatabase;
using TvLibrary;
using TvLibrary.Channels;
using TvLibrary.Log;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace DirecTV
{
    public class DirecTVSettingSet
    {
        const string _sectionName = "directvtuner";

        public IDictionary<int, DirecTVSettings> _perCardSettings;

        /// <summary>
        /// Loads the DirecTV settings for each card
        /// </summary>
        public void LoadSettings()
        {
            TvBusinessLayer layer = new TvBusinessLayer();
            TunerNames = new string[layer.Cards.Count];
            for (int i = 0; i < layer.Cards.Count; i++)
                TunerNames[i] = layer.Cards[i].Name;

            Log.WriteFile("DirecTV plugin: got TunerNames");

            //For each card create and load the settings for it
            _perCardSettings = new Dictionary<int, DirecTVSettings>();

            foreach (Card card in layer.Cards)
            {
                DirecTVSettings settings = new DirecTVSettings();
                Log.WriteFile("DirecTV constructed, about to load");
                settings.LoadSettings(layer, card.IdCard);
                // Add throws if two cards share an IdCard.
                _perCardSettings.Add(card.IdCard, settings);
                Log.WriteFile("DirecTV plugin: new DirecTVSettings");
            }
        }
        /// <summary>
        /// Saves the DirecTV settings for each card
        /// </summary>
        public void SaveSettings()
        {
            TvBusinessLayer layer = new TvBusinessLayer();

            // Only cards currently in the database are saved, so entries for removed cards are
            // left out.
            foreach (Card card in layer.Cards)
                GetSettings(card.IdCard).SaveSettings(layer, card.IdCard);
        }

        /// <summary>
        /// Requires LoadSettings to have run first, or _perCardSettings is null and this throws; a
        /// card added since then gets default settings.
        /// </summary>
        public DirecTVSettings GetSettings(int cardId)
        {
            //We generate a new settings at this point since the set of cards might have
            //changed since the construction and we don't want a missing settings for
            //a card
            if (!_perCardSettings.ContainsKey(cardId))
                _perCardSettings.Add(cardId, new DirecTVSettings());

            return _perCardSettings[cardId];
        }

        public DirecTVSettings GetSettings(string tunerName)
        {
            TvBusinessLayer layer = new TvBusinessLayer();

            foreach (Card card in layer.Cards)
                if (card.Name.CompareTo(tunerName) == 0)
                    return GetSettings(card.IdCard);

            // Callers must handle null, returned when no card name matches.
            return null;
        }

        /// <summary>
        /// Static, so every instance shares it and each LoadSettings call replaces it.
        /// </summary>
        public static string[] TunerNames;
    }
}
