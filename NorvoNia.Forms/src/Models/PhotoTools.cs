/*
 * Plain data holders with no behavior. ReciprocityFilter holds a title, a short title and formula
 * text, and ReciprocityFilm holds a title, notes and a list of ReciprocityFilmFormula entries,
 * each with minimum and maximum seconds, formula text and notes.
 */
using System.Collections.Generic;

namespace NorvoNia.Models
{
    public class ReciprocityFilter
    {
        public string Title { get; set; }
        public string TitleShort { get; set; }
        public string Formula { get; set; }

    }
    
    public class ReciprocityFilmFormula
    {
        public double EffectMinSecs { get; set; }
        public double EffectMaxSecs { get; set; }
        public string Formula { get; set; }
        public string Notes { get; set; }
    }

    public class ReciprocityFilm
    {
        /// <summary>
        /// Formulas starts as an empty list, so callers can add entries without a null check.
        /// </summary>
        public ReciprocityFilm()
        {
            Formulas = new List<ReciprocityFilmFormula>();
        }

        public string Title { get; set; }
        public List<ReciprocityFilmFormula> Formulas { get; set; }
        public string Notes { get; set; }
    }


}
