/*
 * Data shapes that Json.NET fills from bundled JSON. Datamodels is one listed item. GamesMainModel
 * and VideoMainModel each hold one list of items per category, and their property names are the
 * JSON keys.
 */
using System.Collections.Generic;

namespace appbox.Models
{
    public class Datamodels
    {
        public int ID { get; set; }
        public string Content { get; set; }
        public string Thumbnail { get; set; }
        public string Thumbnail_Large { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Every field except ID is declared as a string.
        /// </summary>
        public string isPremium { get; set; }
        public string Duration { get; set; }
        public string Description { get; set; }
        public string Regdate { get; set; }
        public string PlayCount { get; set; }
        public string isFavorite { get; set; }
        public string avrate { get; set; }
        public string ownrate { get; set; }

        /// <summary>
        /// Category label. videoFragment sets it to the name of the list an item came from, such as
        /// "Fashion", so a value read from JSON is replaced.
        /// </summary>
        public string type { get; set; }


    }
    public class GamesMainModel
    {
        public List<Datamodels> Arcade { get; set; }
        public List<Datamodels> Mahjong { get; set; }
        public List<Datamodels> Match { get; set; }
    }

    public class VideoMainModel
    {
        public List<Datamodels> Tips { get; set; }
        public List<Datamodels> Fashion { get; set; }
        public List<Datamodels> Training { get; set; }
        public List<Datamodels> Cooking { get; set; }
    }
}
