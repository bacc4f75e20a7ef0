/*
 * Maps a country value to an identifier string for the FrmLocantoInternational form. GetCountryId
 * compares the given country against a fixed chain of candidate strings, each produced at run time
 * by Module1.SERT from a string and a number, and returns the identifier paired with the first
 * candidate that matches. Nothing is cached or shared between calls, so every call rebuilds the
 * candidates it compares against. The method keeps no state and needs no particular call order.
 */
namespace Obsalin
{
  public partial class FrmLocantoInternational : FrmWithCallBack
  {
    /// <summary>
    /// Takes the country as the caller supplies it and gets its result by testing the conditions
    /// one after another until one holds. Once a condition matches, the rest of the else-if chain
    /// is skipped, so if two conditions ever produce the same country string, only the earlier
    /// pairing can be returned. Each failed test costs one Module1.SERT call, so a country near the
    /// end of the chain takes about fifty calls before its identifier is produced.
    /// </summary>
    private string GetCountryId(string Country)
    {
      // Starts as the empty string, which is what the caller receives when no condition matches.
      // For example, a country spelled with different letter case than its candidate falls through
      // the whole chain and returns this empty value. Callers therefore need to treat an empty
      // result as an unknown country.
      string CountyId = "";
      // The == operator on strings compares them ordinally and is case-sensitive, with no trimming
      // or culture rules. The country must therefore match the produced candidate exactly,
      // including spaces. The identifier for a branch is produced only after its condition
      // succeeds, so at most one identifier is built per call.
      if (Country == Module1.SERT("", 463699471))
        CountyId = Module1.SERT("", 525394491);
      else if (Country == Module1.SERT("뗰뗝뗖땘뗃뗘뗔", 597734833))
        CountyId = Module1.SERT("", 2095024996);
      else if (Country == Module1.SERT("", 998555038))
        CountyId = Module1.SERT("ᐇᐛᐛᐟᐜᑕᑀᑀᐘᐘᐘᑁᐃ᐀ᐌᐎᐁᐛ᐀ᑁᐌ᐀ᐂᑁᐎᐝᐓᐮᐝᐈᐊᐁᐛᐆᐁᐎᑏᑇᑄᑚᑛᑆᐓᑞ", 508040303);
      else if (Country == Module1.SERT("", 2031439405))
        CountyId = Module1.SERT("", 560360217);
      else if (Country == Module1.SERT("ỏỬợỪỡỬứỨỾụ", 2085887629))
        CountyId = Module1.SERT("", 1299941612);
      else if (Country == Module1.SERT("", 1250040929))
        CountyId = Module1.SERT("", 766205811);
      else if (Country == Module1.SERT("⼄⼩⼪⼯⼰⼯⼧", 1886990150))
        CountyId = Module1.SERT("", 1450353572);
      else if (Country == Module1.SERT("", 1015893797))
        CountyId = Module1.SERT("", 392157007);
      else if (Country == Module1.SERT("뒑뒳뒼뒳뒶뒳", 438940882))
        CountyId = Module1.SERT("", 84300903);
      else if (Country == Module1.SERT("", 129875644))
        CountyId = Module1.SERT("", 788358580);
      else if (Country == Module1.SERT("", 1803225554))
        CountyId = Module1.SERT("", 1482526658);
      else if (Country == Module1.SERT("ඤඈඋඈඊඅඎආ", 88477159))
        CountyId = Module1.SERT("⿕⿉⿉⿍⿎⾇⾒⾒⿊⿊⿊⾓⿑⿒\u2FDE\u2FDC⿓⿉⿒⾓\u2FDE⿒⿐⾓\u2FDE⿒⿁⿾⿒⿑⿒⿐\u2FDF⿔\u2FDC⾝⾕⾖⾈⾊⾔⿁⾄", 1435643837);
      else if (Country == Module1.SERT("", 1304536998))
        CountyId = Module1.SERT("", 29117475);
      else if (Country == Module1.SERT("遐郧遧遶逳遷뀊遚遥遼遺遡遶", 733777939))
        CountyId = Module1.SERT("", 1104345339);
      else if (Country == Module1.SERT("", 1363020442))
        CountyId = Module1.SERT("", 891775347);
      else if (Country == Module1.SERT("ﲶﲐﲆﲒﲗﲜﲁ", 1230699763))
        CountyId = Module1.SERT("", 996300885);
      else if (Country == Module1.SERT("", 1715818109))
        CountyId = Module1.SERT("", 824026518);
      else if (Country == Module1.SERT("", 1626061086))
        CountyId = Module1.SERT("", 1740854765);
      else if (Country == Module1.SERT("", 1573928687))
        CountyId = Module1.SERT("", 1855425973);
      else if (Country == Module1.SERT("", 1583660136))
        CountyId = Module1.SERT("", 392511590);
      else if (Country == Module1.SERT("鳂鳭鳤鳫鳤", 832019589))
        CountyId = Module1.SERT("", 955014051);
      else if (Country == Module1.SERT("", 214397850))
        CountyId = Module1.SERT("", 663706169);
      else if (Country == Module1.SERT("", 939989756))
        CountyId = Module1.SERT("", 774395151);
      else if (Country == Module1.SERT("", 485578190))
        CountyId = Module1.SERT("", 1319246959);
      else if (Country == Module1.SERT("", 736708104))
        CountyId = Module1.SERT("", 733577083);
      else if (Country == Module1.SERT("ࣰ࣋ࣜࣕࣘࣗࣝ", 700516537))
        CountyId = Module1.SERT("ퟺퟦퟦퟢퟡ\uD7A8ힽힽퟥퟥퟥힼ\uD7FE\uD7FDퟱퟳ\uD7FCퟦ\uD7FDힼퟻퟷퟮퟛퟠퟷ\uD7FEퟳ\uD7FCퟶힲힺힹ힡\uD7A7힡ힻퟮ힣\uD7A9힡", 593614738);
      else if (Country == Module1.SERT("걉걢걳걢걭", 2102242307))
        CountyId = Module1.SERT("", 251025065);
      else if (Country == Module1.SERT("⺲⺜⺗⺀⺘", 845491961))
        CountyId = Module1.SERT("", 517667276);
      else if (Country == Module1.SERT("", 1613545357))
        CountyId = Module1.SERT("", 2115716412);
      else if (Country == Module1.SERT("", 1875874074))
        CountyId = Module1.SERT("▽□□▥▦◯◺◺▢▢▢◻▸▬◻▹►▶▴▻□►◻▴▦▼▴▩▘▴▹▴▬▦▼▴◵◽◾◣◥◼▩◤◮◦", 1807689173);
      else if (Country == Module1.SERT("", 523280966))
        CountyId = Module1.SERT("", 67979686);
      else if (Country == Module1.SERT("", 233071466))
        CountyId = Module1.SERT("", 1998249076);
      else if (Country == Module1.SERT("", 887133965))
        CountyId = Module1.SERT("", 1177373143);
      else if (Country == Module1.SERT("ឨតខឃបតជ", 1648760806))
        CountyId = Module1.SERT("", 487323377);
      else if (Country == Module1.SERT("", 307160317))
        CountyId = Module1.SERT("", 142618027);
      else if (Country == Module1.SERT("ợỒỘỚỀệỒờ", 480190131))
        CountyId = Module1.SERT("", 1540006642);
      else if (Country == Module1.SERT("", 417788538))
        CountyId = Module1.SERT("", 1518157290);
      else if (Country == Module1.SERT("", 267525083))
        CountyId = Module1.SERT("╿╣╣╧╤┭┸┸╠╠╠┹╻╸╴╶╹╣╸┹╴╸╺┹╧╮╫╇╶╥╶╰╢╶╮┷┿┼┢┮┢┾╫┮", 1241064727);
      else if (Country == Module1.SERT("彉彼彫忣", 1064984345))
        CountyId = Module1.SERT("", 261228619);
      else if (Country == Module1.SERT("", 547429048))
        CountyId = Module1.SERT("", 335933139);
      else if (Country == Module1.SERT("", 817129918))
        CountyId = Module1.SERT("", 824553045);
      else if (Country == Module1.SERT("᭼ᭌ᭙ᭌ᭟", 402463533))
        CountyId = Module1.SERT("", 735630882);
      else if (Country == Module1.SERT("ွညဟ႕ဍဃဆဌဎ၏ါကဂဆခဆဌဎခဎ", 1382027375))
        CountyId = Module1.SERT("", 2095053367);
      else if (Country == Module1.SERT("", 238075299))
        CountyId = Module1.SERT("", 360269571);
      else if (Country == Module1.SERT("", 805024620))
        CountyId = Module1.SERT("", 1884107915);
      else if (Country == Module1.SERT("", 707126373))
        CountyId = Module1.SERT("", 587424788);
      else if (Country == Module1.SERT("", 1599303497))
        CountyId = Module1.SERT("", 1864291618);
      else if (Country == Module1.SERT("⽅⽹⽰⽸⽽⽰⽿⽵", 700591889))
        CountyId = Module1.SERT("", 1286299281);
      else if (Country == Module1.SERT("", 1831955592))
        CountyId = Module1.SERT("", 697663805);
      else if (Country == Module1.SERT("", 1026076830))
        CountyId = Module1.SERT("", 1650569536);
      else if (Country == Module1.SERT("", 53659228))
        CountyId = Module1.SERT("㈈㈔㈔㈐㈓㉚㉏㉏㈗㈗㈗㉎㈌㈏㈃㈁㈎㈔㈏㉎㈃㈏㈍㉎㈕㈙㈜㈵㈒㈕㈇㈕㈁㈙㉀㉈㉋㉕㉙㉘㉉㈜㉔㉛㉒", 395784800);
      else if (Country == Module1.SERT("", 102240931))
        CountyId = Module1.SERT("", 479730128);
      else if (Country == Module1.SERT("", 2131513604))
        CountyId = Module1.SERT("", 1781116855);
      // Returns either the single identifier from the matching branch or the initial empty string
      // when nothing in the chain matched.
      return CountyId;
    }
  }
}
