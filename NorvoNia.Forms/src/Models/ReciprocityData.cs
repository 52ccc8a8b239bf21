/*
 * Builds three fixed lookup tables for exposure work. The first is a list of sub-second shutter
 * times, each with its display fraction and its value in seconds. The second is a catalogue of
 * films whose entries pair a seconds range with a formula string, a note, or both. The third is a
 * catalogue of filters, each carrying one factor formula. SecondsBelow1 is a single shared static
 * list, while Films() and Filters() build a new list of new objects on every call, in exactly the
 * order of their Add calls; the formula strings are only stored here and nothing in this class
 * evaluates them.
 */
using NorvoNia.Forms.Common;
using NorvoNia.Forms.Common.ResX;
using System;
using System.Collections.Generic;

namespace NorvoNia.Models
{
  /// <summary>
  /// Holds only static members, so callers reach its data through the type without creating an
  /// instance.
  /// </summary>
  public class ReciprocityData
  {
    /// <summary>
    /// Ordered from shortest to longest, with 0 first and 1/2 last, so every Value is below one
    /// second. Title is the fraction as displayed and Value is its quotient as a double: 1/60
    /// becomes 0.016666666666666666, and 1/8 is exactly 0.125. The readonly modifier fixes only the
    /// reference, so the List itself stays mutable and any Add or Remove by one caller is seen by
    /// every other user of this field.
    /// </summary>
    public static readonly List<DigitalItem> SecondsBelow1 = new List<DigitalItem>()
    {
      new DigitalItem() { Title="0",Value= 0 },
      new DigitalItem() { Title="1/8000",Value= 0.000125D },
      new DigitalItem() { Title="1/4000",Value= 0.00025D },
      new DigitalItem() { Title="1/2000",Value= 0.0005D },
      new DigitalItem() { Title="1/1000",Value= 0.001D },
      new DigitalItem() { Title="1/500",Value= 0.002D },
      new DigitalItem() { Title="1/250",Value= 0.004D },
      new DigitalItem() { Title="1/125",Value= 0.008D },
      new DigitalItem() { Title="1/60",Value= 0.016666666666666666D },
      new DigitalItem() { Title="1/30",Value= 0.03333333333333333D },
      new DigitalItem() { Title="1/15",Value= 0.06666666666666667D },
      new DigitalItem() { Title="1/8",Value= 0.125D },
      new DigitalItem() { Title="1/4",Value= 0.25D },
      new DigitalItem() { Title="1/2",Value= 0.5D },
    };

    #region Films

    /// <summary>
    /// Each film has a Title, a list of formula entries and, for some, a film-level Notes text.
    /// Each entry covers EffectMinSecs to EffectMaxSecs and may carry a Formula, a Notes text or
    /// both. Ranges within one film may overlap, because later entries ending at double.MaxValue
    /// often start inside an earlier open range. Since a fresh list is built per call, callers may
    /// change the result without affecting later calls.
    /// </summary>
    public static List<ReciprocityFilm> Films()
    {
      // No sorting follows the Adds, so the order of the films below is the order callers receive.
      List<ReciprocityFilm> films = new List<ReciprocityFilm>();

      films.Add(new ReciprocityFilm()
      {
        Title = "ADOX CHS 100 II",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // Inside the string, 0,49 and 0,42 use a comma as the decimal mark. With Tm = 10 the
            // exponent is 0.49 × 10^0.42 ≈ 0.49 × 2.63 ≈ 1.29, and 2^1.29 ≈ 2.44. The next entry
            // also runs to double.MaxValue, so from 10 seconds up both entries cover the same
            // times, and the second adds only a note.
            EffectMinSecs = 1,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(0,49*Tm^0,42)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 10,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        }
      });


      films.Add(new ReciprocityFilm()
      {
        Title = "ADOX CMS 20 II",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // The first range, 0 to 0.001, spans SecondsBelow1 from 0 through 1/1000 and carries
            // both a formula and a note. From 1 second the same expression applies again: with Tm
            // = 10, 0.49 × 10^0.31 ≈ 1.00, so the factor is 2^1.00 = 2.0.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.001,
            Formula = "*2^(0,49*Tm^0,31)",
            Notes = ResStrings.X_OwnFormula
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 1,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(0,49*Tm^0,31)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 10,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        }
      });


      films.Add(new ReciprocityFilm()
      {
        Title = "ADOX HR-50",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // This range opens at 0.5 seconds rather than 1, the same value as the 1/2 entry of
            // SecondsBelow1. With Tm = 30, 30^0.45 ≈ 4.62, times 0.29 ≈ 1.34, and 2^1.34 ≈ 2.53.
            EffectMinSecs = 0.5,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(0,29*Tm^0,45)"
          },
          new ReciprocityFilmFormula
          {
              EffectMinSecs = 30,
              EffectMaxSecs = double.MaxValue,
              Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });


      films.Add(new ReciprocityFilm()
      {
        Title = "ADOX SCALA",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // An upper bound of 0.0001 lies below 1/8000 (0.000125), so among SecondsBelow1 values
            // only 0 falls in this first range. The same expression repeats from 0.5 seconds: with
            // Tm = 100, 100^0.30 ≈ 3.98, times 0.50 ≈ 1.99, and 2^1.99 ≈ 3.97.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "*2^(0,50*Tm^0,30)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 0.5,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(0,50*Tm^0,30)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 100,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        }
      });


      films.Add(new ReciprocityFilm()
      {
        Title = "ADOX SILVERMAX",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // Same formula and ranges as ADOX SCALA, except that the note-only entry starts at 10
            // seconds instead of 100.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "*2^(0,50*Tm^0,30)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 0.5,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(0,50*Tm^0,30)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 10,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "BERGGER Pancro400",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // With Tm = 60, where the note-only entry begins, 60^0.23 ≈ 2.56, times 0.78 ≈ 2.00,
            // so the factor is 2^2.00 ≈ 4.0.
            EffectMinSecs = 1,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(0,78*Tm^0,23)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 60,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        }
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "FOMA FOMAPAN 100 Classic",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // "_unknown" starts with an underscore instead of an operator, which sets it apart
            // from the arithmetic entries and marks a range with no numeric expression. The next
            // two pieces meet at 10, which is both the EffectMaxSecs of one and the EffectMinSecs
            // of the other. At Tm = 10 the first gives 2^(0.92 × 3.24) ≈ 2^2.98 ≈ 7.9 and the
            // second gives 2^(2.25 × 1.33) ≈ 2^3.00 ≈ 8.0, so either choice at the boundary yields
            // nearly the same value. This data does not decide which entry owns exactly 10.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.001,
            Formula = "_unknown"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 0.5,
            EffectMaxSecs = 10,
            Formula = "*2^(0,92*Tm^0,51)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 10,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(2,25*Tm^0,125)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 100,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "FOMA FOMAPAN 200 Creative",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // Same range layout as FOMAPAN 100 with different constants. At Tm = 10 the two pieces
            // give 2^(1.58 × 2.00) ≈ 2^3.15 ≈ 8.9 and 2^(2.4 × 1.32) ≈ 2^3.16 ≈ 9.0.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.001,
            Formula = "_unknown"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 0.5,
            EffectMaxSecs = 10,
            Formula = "*2^(1,58*Tm^0,30)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 10,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(2,4*Tm^0,12)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 100,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "FOMA FOMAPAN 400 Action",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // At the shared boundary Tm = 10, the pieces give 2^(0.58 × 4.47) ≈ 2^2.59 ≈ 6.0 and
            // 2^(2.21 × 1.17) ≈ 2^2.58 ≈ 6.0.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.001,
            Formula = "_unknown"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 0.5,
            EffectMaxSecs = 10,
            Formula = "*2^(0,58*Tm^0,65)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 10,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(2,21*Tm^0,067)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 100,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "FOMA RETROPAN 320 Soft",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // Both formula-bearing ranges hold "_unknown", so this film has no numeric expression
            // at any time; only the note-only entry from 100 seconds adds anything beyond that
            // marker.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.001,
            Formula = "_unknown"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 0.5,
            EffectMaxSecs = double.MaxValue,
            Formula = "_unknown"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 100,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "FUJI NEOPAN 100 ACROS ",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // The first range opens at 120 seconds, so shorter times match no entry of this film.
            // "*1.5" contains no Tm, so the factor is fixed, and it writes its decimal with a
            // point. From 1000 seconds a "_notrecommended" marker overlaps the open range above.
            EffectMinSecs = 120,
            EffectMaxSecs = double.MaxValue,
            Formula = "*1.5"
          },

          new ReciprocityFilmFormula
          {
            EffectMinSecs = 1000,
            EffectMaxSecs = double.MaxValue,
            Formula = "_notrecommended"
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "FUJI VELVIA 50",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // (double)1/(double)4000 is 0.00025, the same value as the 1/4000 entry in
            // SecondsBelow1, so that entry and all shorter ones fall in this range. With Tm = 4,
            // 4^0.54 ≈ 2.11, times 0.15 ≈ 0.32, and 2^0.32 ≈ 1.25. From 64 seconds
            // "_notrecommended" overlaps the open formula range.
            EffectMinSecs = 0,
            EffectMaxSecs = (double)1/(double)4000,
            Formula = "*2^(0,15*Tm^0,54)"
          },

          new ReciprocityFilmFormula
          {
            EffectMinSecs = 1,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(0,15*Tm^0,54)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 64,
            EffectMaxSecs = double.MaxValue,
            Formula = "_notrecommended"
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "FUJI VELVIA 100",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // With Tm = 100, 100^0.47 ≈ 8.71, times 0.036 ≈ 0.31, and 2^0.31 ≈ 1.24. The
            // "_notrecommended" marker starts later here, at 512 seconds.
            EffectMinSecs = 0,
            EffectMaxSecs = (double)1/(double)4000,
            Formula = "*2^(0,036*Tm^0,47)"
          },

          new ReciprocityFilmFormula
          {
            EffectMinSecs = 1,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(0,036*Tm^0,47)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 512,
            EffectMaxSecs = double.MaxValue,
            Formula = "_notrecommended"
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "FUJI PROVIA 100",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // "^1,0425" has no Tm and is a bare power; 128, where the second range opens, raised
            // to 1.0425 is about 157. The marker entry begins at 480 seconds.
            EffectMinSecs = 0,
            EffectMaxSecs = (double)1/(double)4000,
            Formula = "^1,0425"
          },

          new ReciprocityFilmFormula
          {
            EffectMinSecs = 128,
            EffectMaxSecs = double.MaxValue,
            Formula = "^1,0425"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 480,
            EffectMaxSecs = double.MaxValue,
            Formula = "_notrecommended"
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "ILFORD Delta 100",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // This power entry writes its decimal with a point, as do Delta 3200 and the filter
            // exponents, while most other power entries use a comma. Raising 50, where the
            // note-only entry begins, to 1.26 gives about 138.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "^1.26"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 1,
            EffectMaxSecs = double.MaxValue,
            Formula = "^1.26"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 50,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "ILFORD Delta 3200",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // The second range starts at 0.5 rather than at 1 as in Delta 100; raising 10 to 1.33
            // gives about 21.4.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "^1.33"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 0.5,
            EffectMaxSecs = double.MaxValue,
            Formula = "^1.33"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 50,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "ILFORD Delta 400",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // Raising 10 to 1.41 gives about 25.7, the steepest power among the Delta entries
            // here.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "^1,41"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 0.5,
            EffectMaxSecs = double.MaxValue,
            Formula = "^1,41"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 50,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "ILFORD FP4 plus",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // Same exponent as Delta 100, written with a comma, but the second range opens at 0.5;
            // 10 raised to 1.26 is about 18.2.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "^1,26"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 0.5,
            EffectMaxSecs = double.MaxValue,
            Formula = "^1,26"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 50,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "ILFORD HP5 plus",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // Raising 10 to 1.31 gives about 20.4.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "^1,31"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 0.5,
            EffectMaxSecs = double.MaxValue,
            Formula = "^1,31"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 50,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "ILFORD KENTMERE PAN 100",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // Same exponent and range starts as Delta 100, with the second range beginning at 1
            // second.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "^1,26"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 1,
            EffectMaxSecs = double.MaxValue,
            Formula = "^1,26"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 50,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "ILFORD KENTMERE PAN 400",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // Raising 10 to 1.30 gives about 20.0.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "^1,30"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 1,
            EffectMaxSecs = double.MaxValue,
            Formula = "^1,30"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 50,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "ILFORD ORTHO Plus",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // With Tm = 70, where the note-only entry begins, 70^0.123 ≈ 1.69, times 1.23 ≈ 2.07,
            // and 2^2.07 ≈ 4.2.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "*2^(1,23*Tm^0,123)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 0.5,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(1,23*Tm^0,123)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 70,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "ILFORD PAN F Plus",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // The note-only entry starts early, at 35 seconds, and 35 raised to 1.33 is about 113.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "^1,33"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 0.5,
            EffectMaxSecs = double.MaxValue,
            Formula = "^1,33"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 35,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "ILFORD SFX 200",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // Only two entries and no note-only range, so no entry of this film carries Notes; 10
            // raised to 1.43 is about 26.9.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "^1,43"
          },

          new ReciprocityFilmFormula
          {
            EffectMinSecs = 0.5,
            EffectMaxSecs = double.MaxValue,
            Formula = "^1,43"
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "ILFORD XP2 SUPER",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // Raising 35, the start of the note-only entry, to 1.31 gives about 105.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "^1,31"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 0.5,
            EffectMaxSecs = double.MaxValue,
            Formula = "^1,31"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 35,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "KODAK  TRI-X 320",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // With Tm = 100, 100^0.19 ≈ 2.40, times 1.5 ≈ 3.60, and 2^3.60 ≈ 12.1. The film-level
            // Notes comes from resources instead of being an empty string.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "*2^(1,5*Tm^0,19)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 1,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(1,5*Tm^0,19)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 100,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ResStrings.FilmNotes_Kodak
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "KODAK  TRI-X 400",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // Matches TRI-X 320 in every formula, range and note; only Title differs.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "*2^(1,5*Tm^0,19)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 1,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(1,5*Tm^0,19)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 100,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ResStrings.FilmNotes_Kodak
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "KODAK T-MAX 100",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // With Tm = 10, 10^0.233 ≈ 1.71, times 0.343 ≈ 0.59, and 2^0.59 ≈ 1.50.
            EffectMinSecs = 0,
            EffectMaxSecs = 0.0001,
            Formula = "*2^(0,343*Tm^0,233)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 1,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(0,343*Tm^0,233)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 100,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "KODAK T-MAX 400",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // The only formula range opens at 10 seconds. With Tm = 100, 100^0.677 ≈ 22.6, times
            // 0.07 ≈ 1.58, and 2^1.58 ≈ 3.0.
            EffectMinSecs = 10,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(0,07*Tm^0,677)"
          },
          new ReciprocityFilmFormula
          {
            EffectMinSecs = 100,
            EffectMaxSecs = double.MaxValue,
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ""
      });

      films.Add(new ReciprocityFilm()
      {
        Title = "KODAK T-MAX P3200",
        Formulas = new List<ReciprocityFilmFormula>
        {
          new ReciprocityFilmFormula
          {
            // A single entry carries both the formula and a note, and the film has its own
            // resource text as Notes. With Tm = 10, 10^0.47 ≈ 2.95, times 0.23 ≈ 0.68, and 2^0.68
            // ≈ 1.60.
            EffectMinSecs = 10,
            EffectMaxSecs = double.MaxValue,
            Formula = "*2^(0,23*Tm^0,47)",
            Notes = ResStrings.X_OwnFormula
          }
        },
        Notes = ResStrings.X_NotesKodak3200
      });

      // Every film added above is returned in insertion order as a separate list instance for this
      // caller.
      return films;
    }

    #endregion

    #region Filters

    /// <summary>
    /// Each filter has a short code, a display Title and a Formula with no Tm, so its factor does
    /// not depend on time. A new list is built per call, with the neutral no-filter entry at index
    /// 0.
    /// </summary>
    public static List<ReciprocityFilter> Filters()
    {
      List<ReciprocityFilter> filters = new List<ReciprocityFilter>();

      // Multiplying by 1 leaves a value unchanged. The Title comes from resources, while every
      // other filter title is literal text.
      filters.Add(new ReciprocityFilter()
      {
        TitleShort="ND",
        Title=ResStrings.X_NoFilter,
        Formula= "*1"
      });

      // For ND1 to ND6 the factor is 2 raised to the stop count in the Title: ND1 is 2^1 = 2, ND3
      // is 2^3 = 8, and ND6 is 2^6 = 64. For these six entries the decimal figure grows by 0.3 per
      // stop.
      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "ND1",
        Title = "ND1 0.3 1.0 stops 2x",
        Formula = "*2"
      });

      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "ND2",
        Title = "ND2 0.6 2.0 stops 4x",
        Formula = "*4"
      });

      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "ND3",
        Title = "ND3 0.9 3.0 stops 8x",
        Formula = "*8"
      });

      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "ND4",
        Title = "ND4 1.2 4.0 stops 16x",
        Formula = "*16"
      });

      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "ND5",
        Title = "ND5 1.5 5.0 stops 32x",
        Formula = "*32"
      });

      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "ND6",
        Title = "ND6 1.8 6.0 stops 64x",
        Formula = "*64"
      });

      // The factor copies the "1000x" in the Title rather than 2^10 = 1024.
      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "ND10",
        Title = "ND10 3.0 10.0 stops 1000x",
        Formula = "*1000"
      });

      // The factor follows the Title's 10000x; for comparison, 2^13 is 8192.
      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "ND13",
        Title = "ND13 4.0 13.0 stops 10000x",
        Formula = "*10000"
      });

      // The factor follows the Title's 1000000x; 2^20 would be 1048576.
      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "ND20",
        Title = "ND20 6.0 20.0 stops 1000000x",
        Formula = "*1000000"
      });

      // A fractional exponent gives 2^0.3 ≈ 1.23, the factor for 0.3 stops.
      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "UV",
        Title = "UV Ultraviolet 0.3 stops",
        Formula = "*2^0.3"
      });

      // Shares the factor 2 with ND1 and 8Y, so entries are told apart by TitleShort and Title,
      // not by Formula.
      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "PL",
        Title = "PL Polarizer 1.0 stops",
        Formula = "*2"
      });

      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "8Y",
        Title = "8 Yellow 1.0 stops",
        Formula = "*2"
      });

      // 11YG and 12DY both use 2^1.3 ≈ 2.46.
      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "11YG",
        Title = "11 Yellowish-Green 1.3 stops",
        Formula = "*2^1.3"
      });

      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "12DY",
        Title = "12 Deep Yellow 1.3 stops",
        Formula = "*2^1.3"
      });

      // 2^1.6 ≈ 3.03, matching 1.6 stops.
      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "15DY",
        Title = "15 Deep Yellow 1.6 stops",
        Formula = "*2^1.6"
      });

      // Two stops are written as the plain factor 4, equal to 2^2.
      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "21O",
        Title = "21 Orange 2 stops",
        Formula = "*4"
      });

      // Three stops give the factor 8, the same as ND3.
      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "25LR",
        Title = "25 Light Red 3 stops",
        Formula = "*8"
      });

      // 29R, 47B and 89B all use 16, or four stops.
      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "29R",
        Title = "29 Red 4 stops",
        Formula = "*16"
      });

      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "47B",
        Title = "47 Blue 4 stops",
        Formula = "*16"
      });

      // 2^2.6 ≈ 6.06 for 2.6 stops.
      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "58G",
        Title = "58 Green 2.6 stops",
        Formula = "*2^2.6"
      });

      // This TitleShort contains a space, so any match on the code must include it exactly.
      filters.Add(new ReciprocityFilter()
      {
        TitleShort = "89B iR",
        Title = "89B Infra Red 4.0 stops",
        Formula = "*16"
      });

      // Returns the filters in the order added.
      return filters;
    }
    #endregion
  }
}
