/*
 * Maps a size-and-band code such as "65M" to up to four candidate entries, and evaluates a
 * three-coefficient curve y = a/x + b·x + c for a named pattern. Get_Pumps fills one four-slot
 * array held by the instance and returns that same array, while Get_Pumps and Get_y share nothing
 * else and can be called in any order. The text after the underscore in a Get_Pumps entry is
 * written the same way as the names Get_y switches on: "2_E5.75" carries "E5.75". Get_y matches
 * only the bare name, so passing a whole entry gets the unknown-pattern result.
 */
using System.Windows.Forms;
namespace W_Pump
{
    class P_Type
    {
        /// <summary>
        /// Fixed four-slot buffer reused by every Get_Pumps call on this instance. Four is the most
        /// entries any range lists, and each case writes all four slots.
        /// </summary>
        string[] pumps = new string[4];
    
        /// <summary>
        /// Returns the buffer itself, not a copy, so an array obtained from an earlier call changes
        /// when Get_Pumps is called again on the same object; a caller that keeps a result across
        /// calls has to copy it. Slots are never null after a call, and empty strings always come
        /// after the filled ones, so a caller can stop at the first "".
        /// </summary>
        public string[] Get_Pumps(string range) 
        {
            // Matching is exact and case-sensitive, so "50l" or " 50L" falls to default; a null
            // range also reaches default instead of throwing.
            switch (range)
            {
                // Each code is a number followed by L, M, H or HH, with groups for 50, 65, 80,
                // 100, 125, 150 and 200. The 200 group has no HH case, so "200HH" gives four empty
                // strings.
                case "50L":
                    pumps[0] = "2_E5.75";
                    pumps[1] = "2_E51.5";
                    pumps[2] = "2_F52.2";
                    pumps[3] = "2_G53.7";
                    break;
               case "50M":
                    pumps[0] = "2_E51.5";
                    pumps[1] = "2_F52.2";
                    pumps[2] = "2_G53.7";
                    pumps[3] = "2_H55.5";
                    break;
                case "50H":
                    pumps[0] = "2_G53.7";
                    pumps[1] = "2_H55.5";
                    pumps[2] = "2_H57.5";
                    // Ranges with fewer than four entries pad the tail with "" so that no entry
                    // from a previous call survives in the shared buffer.
                    pumps[3] = "";
                    break;
                case "50HH":
                    pumps[0] = "2_H55.5";
                    pumps[1] = "2_H57.5";
                    pumps[2] = "";
                    pumps[3] = "";
                    break;
                //65
                case ("65L"):
                    pumps[0] = "2_E51.5";
                    pumps[1] = "2_E52.2";
                    pumps[2] = "4_H53.7";
                    pumps[3] = "";
                    break;
                case ("65M"):
                    pumps[0] = "2_F53.7";
                    pumps[1] = "2_G55.5";
                    pumps[2] = "4_H53.7";
                    pumps[3] = "4_J55.5";
                    break;
                case "65H":
                    pumps[0] = "2_G55.5";
                    pumps[1] = "2_G57.5";
                    pumps[2] = "2_H511";
                    pumps[3] = "";
                    break;
                case "65HH":
                    pumps[0] = "2_H511";
                    pumps[1] = "2_H518";
                    pumps[2] = "4_L522";
                    pumps[3] = "4_L530";
                    break;
                //80
                case ("80L"):
                    pumps[0] = "2_E52.2";
                    pumps[1] = "2_F53.7";
                    pumps[2] = "4_H53.7";
                    pumps[3] = "4_J55.5";
                    break;
                case ("80M"):
                    pumps[0] = "2_G55.5";
                    pumps[1] = "2_G57.5";
                    pumps[2] = "2_F57.5";
                    pumps[3] = "4_J55.5";
                    break;
                case ("80H"):
                    pumps[0] = "2_F57.5";
                    pumps[1] = "2_G57.5";
                    pumps[2] = "2_H511";
                    pumps[3] = "4_J55.5";
                    break;
                case "80HH":
                    pumps[0] = "2_H511";
                    pumps[1] = "2_H518";
                    // Entries come back in the order written here, not sorted. This case puts L530
                    // before L522, while 65HH lists them the other way round.
                    pumps[2] = "4_L530";
                    pumps[3] = "4_L522";
                    break;
                //100
                case "100L":
                    pumps[0] = "4_H53.7";
                    pumps[1] = "4_J55.5";
                    pumps[2] = "";
                    pumps[3] = "";
                    break;
                case "100M":
                    pumps[0] = "2_J55.5";
                    pumps[1] = "2_F57.5";
                    pumps[2] = "4_KC515";
                    pumps[3] = "4_JC511";
                    break;
                case "100H":
                    pumps[0] = "2_G511";
                    pumps[1] = "2_G515";
                    pumps[2] = "4_L522";
                    pumps[3] = "4_L526";
                    break;
                case "100HH":
                    pumps[0] = "4_L522";
                    pumps[1] = "4_L526";
                    pumps[2] = "4_L530";
                    pumps[3] = "4_K518";
                    break;
                //125
                case ("125L"):
                    pumps[0] = "4_JC55.5";
                    pumps[1] = "4_JC57.5";
                    pumps[2] = "";
                    pumps[3] = "";
                    break;
                case ("125M"):
                    pumps[0] = "4_J511";
                    pumps[1] = "4_J515";
                    pumps[2] = "4_J518";
                    pumps[3] = "4_K518B";
                    break;
                case "125H":
                    pumps[0] = "4_K518B";
                    pumps[1] = "4_K522";
                    pumps[2] = "4_K526";
                    pumps[3] = "4_L530B";
                    break;
                case "125HH":
                    pumps[0] = "4_L545";
                    pumps[1] = "4_L537";
                    pumps[2] = "4_L530";
                    pumps[3] = "";
                    break;
                //150
                case ("150L"):
                    // Suffix letters are part of the key: "H57.5A" here and "H57.5" in the 50
                    // group select different coefficient sets in Get_y.
                    pumps[0] = "4_H57.5A";
                    pumps[1] = "4_H511A";
                    pumps[2] = "4_J511";
                    pumps[3] = "4_J515";
                    break;
                case ("150M"):
                    pumps[0] = "4_J522";
                    pumps[1] = "4_J526";
                    pumps[2] = "4_J530";
                    pumps[3] = "";
                    break;
                case "150H":
                    pumps[0] = "4_J526";
                    pumps[1] = "4_K537";
                    pumps[2] = "4_K545";
                    pumps[3] = "4_J537";
                    break;
                case "150HH":
                    pumps[0] = "4_K575";
                    pumps[1] = "4_K555";
                    pumps[2] = "4_J530";
                    pumps[3] = "";
                    break;
                //200
                case "200L":
                    pumps[0] = "4_H515";
                    pumps[1] = "4_H518A";
                    pumps[2] = "4_H522";
                    pumps[3] = "";
                    break;
                // 200M fills the same three entries as 200L, so the returned array cannot tell the
                // two codes apart.
                case "200M":
                    pumps[0] = "4_H515";
                    pumps[1] = "4_H518A";
                    pumps[2] = "4_H522";
                    pumps[3] = "";
                    break;
                case "200H":
                    pumps[0] = "4_K545";
                    pumps[1] = "4_K555";
                    pumps[2] = "";
                    pumps[3] = "";
                    break;
                // Every unknown code, including "" and null, clears all four slots, so the caller
                // sees an all-empty array rather than leftovers from the last valid range.
                default:
                    pumps[0] = "";
                    pumps[1] = "";
                    pumps[2] = "";
                    pumps[3] = "";
                    break;
            }
            return pumps;
        }
        /// <summary>
        /// Evaluates y = a/x + b·x + c with coefficients chosen by pattern. Because the arithmetic
        /// is double, x = 0 throws nothing: it gives -Infinity for any listed pattern, since each a
        /// is negative, and NaN for an unknown one. Every listed case has negative a and b, so for
        /// x &gt; 0 the curve rises to a single peak at x = √(a/b), where y = c − 2√(a·b), and
        /// falls after it.
        /// </summary>
        public double Get_y(double x, string pattern) 
        {
            // Coefficients start at zero and are only overwritten by a matching case.
            double a=0;
            double b =0;
            double c =0;
            // Only patterns with a case below have a curve. Any other name gives the same result
            // as an unknown pattern.
            switch (pattern)
            {
                // Worked example at x = 0.5: a/x = -2.221044, b·x = -12.9051915, and adding c
                // gives y ≈ 5.78. The peak sits near x ≈ 0.207 with y ≈ 10.20, and by x = 1 the
                // value is already negative, about -6.01.
                case "E5.75":
                    a = -1.110522;
                    b = -25.810383;
                    c = 20.907107;
                    break;
                case "E51.5":
                    a = -1.187381;
                    b = -23.139318;
                    c = 25.813007;
                    break;
                case "F52.2":
                    a = -1.997798;
                    b = -41.681559;
                    c = 40.356377;
                    break;
                case "G53.7":
                    a = -1.841814;
                    b = -42.26655;
                    c = 50.634467;
                    break;
                case "H55.5":
                    a = -2.536203;
                    b = -52.752931;
                    c = 65.146238;
                    break;
                case "H57.5":
                    a = -3.108734;
                    b = -59.394599;
                    c = 81.684987;
                    break;
                case "E52.2":
                    a = -3.153234;
                    b = -16.276292;
                    c =28.750068;
                    break;
                case "F53.7":
                    a = -2.609995;
                    b = -17.161113;
                    c = 35.604262;
                    break;
                case "G55.5":
                    a = -5.388482;
                    b = -27.68296;
                    c =55.958428;
                    break;
                case "G57.5":
                    a = -4.300385;
                    b = -25.41447;
                    c =59.710203;
                    break;
                case "H511":
                    a = -6.664811;
                    b = -34.740791;
                    c =82.939189;
                    break;
                case "H53.7":
                    a = -2.37434;
                    b = -4.486164;
                    c =18.660063;
                    break;
                case "J55.5":
                    a = -3.224654;
                    b = -5.461006;
                    c =25.663208;
                    break;
                case "F57.5":
                    a = -13.69162;
                    b = -14.192587;
                    c =53.041168;
                    break;
                case "G511":
                    a = -14.609743;
                    b = -16.362444;
                    c = 65.182971;
                    break;
                case "G515":
                    a = -16.2686;
                    b = -15.867644;
                    c = 72.735304;
                    break;
                case "H518":
                    a = -21.460772;
                    b = -25.300594;
                    c =99.891017;
                    break;
                case "H522A":
                    a = -21.93017;
                    b = -22.421381;
                    c =102.472325;
                    break;
                case "J530A":
                    a = -19.886927;
                    b = -24.280163;
                    c =118.6091;
                    break;
                case "JC55.5":
                    a = -5.714313;
                    b = -4.847281;
                    c = 24.278134;
                    break;
                case "JC57.5":
                    a = -13.604405;
                    b = -6.954184;
                    c = 35.410933;
                    break;
                case "JC511":
                    a = -15.510267;
                    b = -7.318136;
                    c=42.734017;
                    break;
                case "KC515":
                    a = -6.793938;
                    b = -7.422379;
                    c=44.632197;
                    break;
                case "K518":
                    a = -11.431525;
                    b = -11.237868;
                    c=60.371207;
                    break;
                case "L522":
                    a = -18.399573;
                    b = -17.196398;
                    c = 81.170726;
                    break;
                case "L526":
                    a = -14.268508;
                    b = -15.662327;
                    c = 80.530057;
                    break;
                case "L530":
                    a = -15.432095;
                    b = -15.876983;
                    c =88.842829;
                    break;
                case "H57.5A":
                    a = -15.293561;
                    b = -4.184439;
                    c = 28.340181;
                    break;
                case "H511A":
                    a = -12.438178;
                    b = -3.55615;
                    c = 27.284629;
                    break;
                case "J511":
                    a = -13.505903;
                    b = -4.291508;
                    c = 32.554717;
                    break;
                case "J515":
                    a = -17.150759;
                    b = -4.432666;
                    c = 39.074928;
                    break;
                case "J518":
                    a = -16.644024;
                    b = -4.13925;
                    c = 40.072711;
                    break;
                case "K518B":
                    a = -18.051414;
                    b = -5.746772;
                    c = 47.903479;
                    break;
                case "K522":
                    a = -32.870596;
                    b = -7.648794;
                    c = 62.440278;
                    break;
                case "K526":
                    a = -34.927826;
                    b = -7.954181;
                    c = 68.205152;
                    break;
                case "L530B":
                    a = -38.163468;
                    b = -11.223716;
                    c = 82.585601;
                    break;
                case "L537":
                    a = -76.37483;
                    b = -17.081319;
                    c = 121.223795;
                    break;
                case "L545":
                    a = -46.888767;
                    b = -11.482909;
                    c = 100.758098;
                    break;
                case "J522":
                    a = -34.014689;
                    b = -2.807542;
                    c = 37.741926;
                    break;
                case "J526":
                    a = -32.913595;
                    b = -2.754351;
                    c = 39.817277;
                    break;
                case "J530":
                    a = -41.204063;
                    b = -2.867821;
                    c = 44.394946;
                    break;
                case "J537":
                    a = -33.233003;
                    b = -2.595032;
                    c = 44.156094;
                    break;
                case "K537":
                    a = -33.872668;
                    b = -3.246519;
                    c = 49.071483;
                    break;
                case "K545":
                    a = -38.46913;
                    b = -3.336734;
                    c = 54.106699;
                    break;
                case "K555":
                    a = -34.560742;
                    b = -3.066755;
                    c = 56.429891;
                    break;
                case "K575":
                    a = -35.989102;
                    b = -2.950871;
                    c = 59.905109;
                    break;
                case "H515":
                    a = -18.421592;
                    b = -1.796637;
                    c = 23.717411;
                    break;
                case "H518A":
                    a = -29.235994;
                    b = -2.059554;
                    c = 30.138812;
                    break;
                case "H522":
                    a = -26.262038;
                    b = -1.952842;
                    c = 30.669559;
                    break;
                // With all three at zero the result is 0 for any nonzero x, which a caller cannot
                // tell apart from a real curve crossing zero. A full Get_Pumps entry such as
                // "2_E5.75" lands here because its prefix is part of the string.
                default:
                    a = 0;
                    c = 0;
                    b = 0;
                    break;
            }
            // Operator precedence makes this (a / x) + (b * x) + c, so only a is divided by x.
            return (a /x +b*x + c);
        }
    }
}
