/*
 * Produces a MySQL script that recreates a stored function, named by
 * PaieDBNames.FCT_ALL_CHARACTERS_Name, which turns a text of up to 400 characters into plain
 * ASCII. The function first maps accented French vowels, ÿ, Ÿ, Ñ, ç and Ç to unaccented lowercase
 * letters. It then copies, one character at a time, only those whose ASCII() code is at most 127,
 * so anything still outside that range is dropped from the result. The C# side only assembles and
 * returns the text; running it is left to the caller.
 */
using Paie.databases.dbnames;

namespace Paie.databases.procedureAndFunctions
{
    public class f_getNbrEnfant
    {
        /// <summary>
        /// Returns the DROP-then-CREATE text. The DROP FUNCTION IF EXISTS step lets the script run
        /// again on a database that already has the function, without a duplicate-name error.
        /// </summary>
        public static string getScript_alter()
        {
            // Capitals with accents become lowercase letters, while unaccented letters keep their
            // case: 'Élève Noël' becomes 'eleve Noel'. Each IF calls REPLACE only when INSTR finds
            // the character. The loop runs from 1 to CHAR_LENGTH of the replaced text, reading one
            // character with MID. ASCII() looks at that character in the configured character set.
            // An empty input gives MAX 0, so the loop never runs and '' is returned. A NULL input
            // makes MAX NULL, so the WHILE test is never true and the default '' is returned as
            // well.
            string alter_f_getNbrEnfant_script = @"
                DROP FUNCTION IF EXISTS " + PaieDBNames.FCT_ALL_CHARACTERS_Name + @";
                CREATE FUNCTION " + PaieDBNames.FCT_ALL_CHARACTERS_Name + @"(p_chaine varchar(400))
                RETURNS varchar(400)
                BEGIN
                     declare S NVARCHAR(400);
                     declare ch CHAR(1) CHARACTER SET " + PaieDBNames.TB_Brivaria_Default_Characters_Set + @";
                     declare MAX INT(11);
                     declare I INT(11) DEFAULT 0;
                     declare R INT(11);
                     declare f_chaine varchar(400) DEFAULT '';
                                               
                     
                     IF INSTR(p_chaine, 'â') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'â', 'a') ; END IF;
                     IF INSTR(p_chaine, 'ä') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'ä', 'a') ; END IF;
                     IF INSTR(p_chaine, 'Â') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'Â', 'a') ; END IF;
                     IF INSTR(p_chaine, 'Ä') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'Ä', 'a') ; END IF;
                     IF INSTR(p_chaine, 'à') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'à', 'a') ; END IF;
                     IF INSTR(p_chaine, 'À') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'À', 'a') ; END IF;
                     IF INSTR(p_chaine, 'é') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'é', 'e') ; END IF;
                     IF INSTR(p_chaine, 'É') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'É', 'e') ; END IF;
                     IF INSTR(p_chaine, 'è') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'è', 'e') ; END IF;
                     IF INSTR(p_chaine, 'È') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'È', 'e') ; END IF;
                     IF INSTR(p_chaine, 'ê') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'ê', 'e') ; END IF;
                     IF INSTR(p_chaine, 'Ê') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'Ê', 'e') ; END IF;
                     IF INSTR(p_chaine, 'ë') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'ë', 'e') ; END IF;
                     IF INSTR(p_chaine, 'Ë') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'Ë', 'e') ; END IF;

                     IF INSTR(p_chaine, 'î') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'î', 'i') ; END IF;
                     IF INSTR(p_chaine, 'ï') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'ï', 'i') ; END IF;
                     IF INSTR(p_chaine, 'Î') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'Î', 'i') ; END IF;
                     IF INSTR(p_chaine, 'Ï') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'Ï', 'i') ; END IF;

                     IF INSTR(p_chaine, 'ô') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'ô', 'o') ; END IF;
                     IF INSTR(p_chaine, 'ö') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'ö', 'o') ; END IF;
                     IF INSTR(p_chaine, 'Ô') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'Ô', 'o') ; END IF;
                     IF INSTR(p_chaine, 'Ö') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'Ö', 'o') ; END IF;

                     IF INSTR(p_chaine, 'û') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'û', 'u') ; END IF;
                     IF INSTR(p_chaine, 'ü') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'ü', 'u') ; END IF;
                     IF INSTR(p_chaine, 'ù') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'ù', 'u') ; END IF;
                     IF INSTR(p_chaine, 'Û') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'Û', 'u') ; END IF;
                     IF INSTR(p_chaine, 'Ü') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'Ü', 'u') ; END IF;
                     IF INSTR(p_chaine, 'Ù') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'Ù', 'u') ; END IF;

                     IF INSTR(p_chaine, 'ÿ') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'ÿ', 'y') ; END IF;
                     IF INSTR(p_chaine, 'Ÿ') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'Ÿ', 'y') ; END IF;

                     IF INSTR(p_chaine, 'ÿ') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'ÿ', 'y') ; END IF;
                     IF INSTR(p_chaine, 'Ñ') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'Ñ', 'n') ; END IF;

                     IF INSTR(p_chaine, 'ç') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'ç', 'c') ; END IF;
                     IF INSTR(p_chaine, 'Ç') <> 0 THEN SET p_chaine = REPLACE(p_chaine, 'Ç', 'c') ; END IF;
                     
                     
                     SET MAX = CHAR_LENGTH(p_chaine);
                     WHILE I < MAX DO
                     SET I = I + 1;
                     SET ch = MID(p_chaine, I, 1);
                       SET R = ASCII(ch);
                       IF (R <= 127) THEN
                           SET f_chaine = CONCAT(f_chaine, ch);
                       END IF;
                     END WHILE;

                    RETURN f_chaine;
                END;
            
                                "
                   ;

            // The function body's statements end in semicolons inside BEGIN...END, so the text
            // must be sent to the server without being split at every semicolon.
            return alter_f_getNbrEnfant_script;
        }
    }
}
