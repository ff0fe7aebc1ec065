/*
 * Evaluates a text formula by repeatedly replacing its innermost bracketed group with a computed
 * value until no group remains. calc1 finds that group, calc2 reduces its operators by priority,
 * calc3 applies a named function placed before the group, and ConvertirText_En_Num turns operands
 * and placeholders back into numbers. Every intermediate result is stored in the shared
 * pointeurValeur array and written back into the text as a prefix plus its index. The counter cpt
 * is reset on each call, so overlapping calls would share and overwrite the same buffer.
 */
using System;

using System.Windows.Forms;

using Paie.paie;

namespace Paie.Outils
{
    public  class Calculeur
    {
        
        /// <summary>
        /// Holds the intermediate results of the current formula. A formula that needs more results
        /// than FlagValue006 runs past the end of the array.
        /// </summary>
        private static double[] pointeurValeur =new double[(int)ResourceLoader.FlagValue006];
        /// <summary>
        /// Next free slot in pointeurValeur. It is reset to 0 at the start of each calc1 call.
        /// </summary>
        private static int cpt = 0;

        /// <summary>
        /// Value returned by ConvertirText_En_Num for two reserved tokens. Being an int, it carries
        /// no fractional part.
        /// </summary>
        internal static int lastResult = 0;

        /// <summary>
        /// Returns the fully reduced formula as text, not as a double.
        /// </summary>
        public static string ExecuterFormule(string strFormule)
        {            

            return calc1(strFormule);

        }

        /// <summary>
        /// calculer une formule mathematique simple en scindant en deux les valeurs pour faciliter la recherche des valeurs
        ///  - limitation sur les fonctions Sin,Cos,Tan,Sinh, Cosh Tanh, Abs, Acos, Asin, Atan, Round
        ///  - limitaion dossur les fonctions racine, pow
        ///  - limitation sur les boolean, Vrai: true, (::) lien entre les deux pour eviter les ambiguités avec les deux balises (((  )))
        ///  - les caractères spécaiux interdie :[](){}~ | $ & @ # : en plus des balises d'overture et fermeture de parenthése
        ///  - le signe '-' doit être apres tous les operateurs - * / + ^
        ///  - les fonctions doivent être minuscule;
        /// </summary>
        /// <param name="strFormule">la formule à calculer</param>
        /// <returns>résultat sous forme double</returns>
        private static string calc1(string strFormule)
        {
            // Resetting the slot counter here means results from a previous formula can be
            // overwritten.
            cpt = 0;
            int pos_recherche = 0;
            int pos_open_p = 0;
            int pos_close_p;
            int parenthese_circuit = 0;
            int parenthese_min;
            int val2;
            int pos_val2;
            string val3;
            string val4;
            string val6;
            int i;
            do
            {
                parenthese_circuit = 0;
                pos_recherche = 0;
                val2 = 0;
                pos_val2 = 0;
                
                parenthese_min = 0;
                do
                {
                    
                    // Scans forward over opening and closing markers, tracking the current depth
                    // (parenthese_circuit) and the maximum depth reached (val2). parenthese_min
                    // ends just after the last opening marker at that depth, and pos_val2 at its
                    // matching close, so the last deepest group is chosen.
                    pos_open_p = strFormule.IndexOf(ResourceLoader.TextValue001, pos_recherche);
                    pos_close_p = strFormule.IndexOf(ResourceLoader.TextValue002, pos_recherche);

                    if (pos_open_p != -1 && (pos_open_p < pos_close_p || pos_close_p == -1))
                    {
                        
                        parenthese_circuit += 1;
                        val2 = val2 < parenthese_circuit ? parenthese_circuit : val2;
                        parenthese_min = parenthese_circuit == val2 ? pos_open_p + 1 : parenthese_min;
                        pos_recherche = pos_open_p + 1;
                    }
                    else if (pos_close_p != -1 && (pos_open_p > pos_close_p || pos_open_p == -1))
                    {
                        
                        pos_val2 = parenthese_circuit == val2 ? pos_close_p : pos_val2;
                        parenthese_circuit -= 1;
                        pos_recherche = pos_close_p + 1;
                    }

                } while ((pos_close_p != -1 || pos_open_p != -1));

                // A nonzero depth after the scan means the markers are unbalanced, and the whole
                // evaluation fails.
                if (parenthese_circuit != 0)
                    throw new Exception(ResourceLoader.TextValue003);
                // With no group, the whole formula is reduced: parenthese_min stays 0 and pos_val2
                // becomes the full length.
                if (0 == val2)
                    pos_val2 = strFormule.Length;

                val3 = ResourceLoader.TextValue004;
                if (parenthese_min != -1)
                    val3 = strFormule.Substring(parenthese_min, pos_val2 - parenthese_min);
                else
                    val3 = strFormule;
                val4 = calc2(val3);
                val6 = ResourceLoader.TextValue005;


                // A group exists, so the text between the nearest operator character and the
                // opening marker is read as a function name. Example: an opening marker at index 5
                // with an operator at index 1 gives the 3 characters at indices 2 to 4.
                if (parenthese_min != 0) //existance des fonctions 
                {

                    for (i = parenthese_min - 1; i >= 0; i--)
                    {
                        if (estCaracmathSpecify(strFormule[i]))
                            break;
                    }

                    val6 = strFormule.Substring(i + 1, parenthese_min - i - 2);

                    if(val6!=ResourceLoader.TextValue006)
                    {
                        // The function result becomes a new slot, and val4 becomes its placeholder
                        // text.
                        pointeurValeur[cpt] = calc3(val6, ConvertirText_En_Num(val4));
                        val4 = ResourceLoader.TextValue007 + cpt.ToString();
                        cpt++;
                    }
                    


                }

                // The group text is rebuilt from its function name, markers and contents so the
                // whole call is replaced. String.Replace also replaces identical groups elsewhere
                // in one pass.
                if (0 != val2)
                    strFormule = strFormule.Replace(val6 + ResourceLoader.TextValue008 + val3 + ResourceLoader.TextValue009, val4);
                else
                    strFormule = strFormule.Replace(val3, ConvertirText_En_Num(val4).ToString());


            } while (0 != val2);

            return strFormule;

        }

        /// <summary>
        /// Maps the lower-cased function name to a Math function. Trigonometric functions take
        /// radians, and Math.Round rounds halves to even (2.5 gives 2). Any other name throws with
        /// the name in the message.
        /// </summary>
        private static double calc3(string fonction, double val)
        {

            if (fonction.ToLower() == ResourceLoader.TextValue010) {
                    return Math.Sin(val);
                }
                else if (fonction.ToLower() == ResourceLoader.TextValue011)
                {
                    return Math.Cos(val);
                }
                else if (fonction.ToLower() == ResourceLoader.TextValue012)
                {
                    return Math.Tan(val);
                }
                else if (fonction.ToLower() == ResourceLoader.TextValue013)
                {
                    return Math.Sinh(val);
                }
                else if (fonction.ToLower() == ResourceLoader.TextValue014)
                {
                    return Math.Cosh(val);
                }
                else if (fonction.ToLower() == ResourceLoader.TextValue015)
                {
                    return Math.Tanh(val);
                }

                else if (fonction.ToLower() == ResourceLoader.TextValue016)
                {
                    return Math.Abs(val);
                }
                else if (fonction.ToLower() == ResourceLoader.TextValue017)
                {
                    return Math.Acos(val);
                }
                else if (fonction.ToLower() == ResourceLoader.TextValue018)
                {
                    return Math.Asin(val);
                }
                else if (fonction.ToLower() == ResourceLoader.TextValue019)
                {
                    return Math.Atan(val);
                }
                else if (fonction.ToLower() == ResourceLoader.TextValue020)
                {
                    return Math.Round(val);
                }
                else
                {
                    throw new Exception(ResourceLoader.TextValue021 + fonction + ResourceLoader.TextValue022);
                }

        }

        /// <summary>
        /// Reduces a formula that has no groups, one binary operation per pass. On each pass it
        /// finds the first occurrence of each operator, computes the result into a new
        /// pointeurValeur slot, and splices its placeholder back into the text.
        /// </summary>
        private static string calc2(string text)
        {

            //pour segmenté les formules valeur avant et apres l'opérateur 1+2
            int i = 0;
            string val1 = ResourceLoader.TextValue023;
            double val2 = ResourceLoader.NumberValue001;
            string val3 = ResourceLoader.TextValue024;
            double val4 = ResourceLoader.NumberValue002;


            int primaire = -1;
            int secondaire = -1;
            int division = -1;
            int addition = -1;
            int soustraction = -1;
            int operateurPos = -1;


            //déterminons l'opérateur à executer en priorité pour determiné la valeur avant et apres l'opérateur

            do
            {
                primaire = text.IndexOf(ResourceLoader.TextValue025);
                secondaire = text.IndexOf(ResourceLoader.TextValue026);
                division = text.IndexOf(ResourceLoader.TextValue027);
                addition = text.IndexOf(ResourceLoader.TextValue028);
                soustraction = text.IndexOf(ResourceLoader.TextValue029);


                // Priority: the power operator first, then whichever of multiplication and
                // division comes first from the left, then whichever of addition and subtraction
                // comes first. For equal priority this gives left-to-right order.
                if (primaire != -1)
                    operateurPos = primaire;
                else if (secondaire != -1 && (secondaire < division || division == -1))
                    operateurPos = secondaire;
                else if (division != -1)
                    operateurPos = division;
                else if (addition != -1 && (addition < soustraction || soustraction == -1))
                    operateurPos = addition;
                else if (soustraction != -1)
                    operateurPos = soustraction;
                else
                    operateurPos = -1;

                if (operateurPos != -1)
                {
                    // The left operand runs back from the operator to just after the previous
                    // operator character or the start of the text; the right operand runs forward
                    // to the next one or the end.
                    i = operateurPos;
                    do
                    {
                        i -= 1;
                        if (i < 0)
                            break;
                    } while (!estCaracmathSpecify(text[i]));

                    val1 = text.Substring(i + 1, operateurPos - i - 1);

                    i = operateurPos;
                    do
                    {
                        i += 1;
                        if (i == text.Length)
                            break;
                    } while (!estCaracmathSpecify(text[i]));

                    val3 = text.Substring(operateurPos + 1, i - operateurPos - 1);
                    val4 = ConvertirText_En_Num(val3);
                    val2 = ConvertirText_En_Num(val1);

                }

                if (primaire != -1)
                {
                    // The power result is written to a new slot, and operand, operator and operand
                    // are replaced by its placeholder. The other branches below do the same for
                    // their operations.
                    pointeurValeur[cpt] = Math.Pow(val2, val4);
                    text = text.Remove(operateurPos - val1.Length, (val1 + ResourceLoader.TextValue030 + val3).Length).Insert(operateurPos - val1.Length, ResourceLoader.TextValue031 + cpt.ToString());
                    cpt++;
                }
                else if (secondaire != -1 && (secondaire < division || division == -1))
                {
                    pointeurValeur[cpt] = val4 * val2;
                    text = text.Remove(operateurPos - val1.Length, (val1 + ResourceLoader.TextValue032 + val3).Length).Insert(operateurPos - val1.Length, ResourceLoader.TextValue033 + cpt.ToString());
                    cpt++;
                }
                else if (division != -1)
                {
                    pointeurValeur[cpt] = val2 / val4;
                    text = text.Remove(operateurPos - val1.Length, (val1 + ResourceLoader.TextValue034 + val3).Length).Insert(operateurPos - val1.Length, ResourceLoader.TextValue035 + cpt.ToString());
                    cpt++;
                }
                else if (addition != -1 && (addition < soustraction || soustraction == -1))
                {
                    pointeurValeur[cpt] = val4 + val2;
                    text = text.Remove(operateurPos - val1.Length, (val1 + ResourceLoader.TextValue036 + val3).Length).Insert(operateurPos - val1.Length, ResourceLoader.TextValue037 + cpt.ToString());
                    cpt++;
                }
                else if (soustraction != -1)
                {
                    pointeurValeur[cpt] = val2 - val4;
                    text = text.Remove(operateurPos - val1.Length, (val1 + ResourceLoader.TextValue038 + val3).Length).Insert(operateurPos - val1.Length, ResourceLoader.TextValue039 + cpt.ToString());
                    cpt++;
                }
                    

            } while (operateurPos != -1);


            // Returned once no operator is left, normally as a single number or placeholder.
            return text;

        }

        /// <summary>
        /// True when the character is one of the five characters FlagValue001 to FlagValue005,
        /// which bound operands and function names. The non-short-circuit &amp; evaluates all five
        /// comparisons.
        /// </summary>
        private static bool estCaracmathSpecify(char dechChar)
        {
            if (
                dechChar != ResourceLoader.FlagValue001 &
                dechChar != ResourceLoader.FlagValue002 &
                dechChar != ResourceLoader.FlagValue003 &
                dechChar != ResourceLoader.FlagValue004 &
                dechChar != ResourceLoader.FlagValue005
                )
                return false;
            else
                return true;
        }

        private static double ConvertirText_En_Num(string val)
        {
            double numVal;

            try
            {
                numVal = Convert.ToDouble((val ?? ResourceLoader.TextValue040).Replace(ResourceLoader.TextValue041,ResourceLoader.TextValue042));
            }
            catch
            {
                try
                {
                    numVal = Convert.ToDouble((val ?? ResourceLoader.TextValue043).Replace(ResourceLoader.TextValue044,ResourceLoader.TextValue045));
                }
                catch
                {
                    if (val.ToUpper() == ResourceLoader.TextValue046)
                    {
                        numVal = ResourceLoader.NumberValue003;
                    }
                    else if (val.ToUpper() == ResourceLoader.TextValue047)
                    {
                        numVal = ResourceLoader.NumberValue004;
                    }
                    else if (val.StartsWith(ResourceLoader.TextValue048))
                    {
                        numVal = pointeurValeur[Convert.ToInt32(val.Substring(4))];
                    }
                    else if (val==ResourceLoader.TextValue049 || val==ResourceLoader.TextValue050)
                    {
                        numVal = lastResult;
                    }
                    else
                    {
                        throw new Exception(ResourceLoader.TextValue051 + val + ResourceLoader.TextValue052);
                    }
                }

            }


            return numVal;
        }


    }
}
