/*
 * Builds, on each call, a new list of State records, each pairing an ID string with a name string
 * that both come from ResourceTextFormatter.DecodeWindowText, and returns that list sorted by ID.
 * GetUSPSStates is the only entry point: it creates 62 records in a fixed sequence, then sorts
 * them, so the order of the Add calls never decides the order callers see. State is a plain
 * mutable holder with no checks. Nothing is cached or shared between calls, so each caller gets
 * its own list and its own State objects and can change them without affecting anyone else.
 */
using System.Collections.Generic;
using System.Linq;

namespace daltebex
{
  /// <summary>
  /// Static class with no fields, so nothing carries over from one call to the next and no setup
  /// call is needed first.
  /// </summary>
  public static class USPSStates
  {
    /// <summary>
    /// Makes 124 DecodeWindowText calls per invocation, two for each record, and repeats them every
    /// time because nothing is cached. If any of those calls throws, the exception propagates out
    /// and no partial list is returned. On success the result always holds 62 entries, because
    /// nothing here skips or merges rows.
    /// </summary>
    public static List<State> GetUSPSStates()
    {
      // This is only a working list. The ToList at the end builds a separate list, so this
      // instance is never handed to the caller.
      List<State> list = new List<State>();
      list.Clear();
      // Each Add builds one record. The first decoded string becomes StateID, which is also the
      // sort key, and the second becomes StateName, following the constructor's parameter order.
      // Duplicate or empty IDs are not checked: two rows with equal IDs both stay in the list.
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1017583025, -890671366, 120248648), ResourceTextFormatter.DecodeWindowText(197509186, -890671868, 120248642)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(434054150, -890671864, 120248648), ResourceTextFormatter.DecodeWindowText(462849132, -890671852, 120248640)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(565650602, -890671848, 120248648), ResourceTextFormatter.DecodeWindowText(142325021, -890671820, 120248656)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(2079559348, -890671816, 120248648), ResourceTextFormatter.DecodeWindowText(999732502, -890671798, 120248642)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1204721274, -890671794, 120248648), ResourceTextFormatter.DecodeWindowText(174719349, -890671778, 120248668)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(953777874, -890671774, 120248648), ResourceTextFormatter.DecodeWindowText(1197936934, -890671754, 120248664)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(963304569, -890671750, 120248648), ResourceTextFormatter.DecodeWindowText(1764667519, -890671734, 120248668)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1907471681, -890671730, 120248648), ResourceTextFormatter.DecodeWindowText(1533809494, -890671712, 120248666)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1865486865, -890671708, 120248648), ResourceTextFormatter.DecodeWindowText(2013303592, -890671692, 120248668)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(341144878, -890671688, 120248648), ResourceTextFormatter.DecodeWindowText(579609491, -890671648, 120248676)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1775784775, -890671644, 120248648), ResourceTextFormatter.DecodeWindowText(1559912896, -890672096, 120248688)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(729679906, -890672092, 120248648), ResourceTextFormatter.DecodeWindowText(363908950, -890672074, 120248642)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(496560524, -890672070, 120248648), ResourceTextFormatter.DecodeWindowText(1402392414, -890672060, 120248642)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1906647474, -890672056, 120248648), ResourceTextFormatter.DecodeWindowText(1057131951, -890672048, 120248644)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1933791913, -890672044, 120248648), ResourceTextFormatter.DecodeWindowText(1673667063, -890672032, 120248640)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1114311847, -890672028, 120248648), ResourceTextFormatter.DecodeWindowText(63515728, -890672014, 120248646)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(286078209, -890672010, 120248648), ResourceTextFormatter.DecodeWindowText(1389055705, -890671994, 120248668)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(555763037, -890671990, 120248648), ResourceTextFormatter.DecodeWindowText(1282519101, -890671980, 120248642)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(2108689519, -890671976, 120248648), ResourceTextFormatter.DecodeWindowText(774623773, -890671968, 120248644)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1453523576, -890671964, 120248648), ResourceTextFormatter.DecodeWindowText(1910787852, -890671952, 120248640)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(993741579, -890671948, 120248648), ResourceTextFormatter.DecodeWindowText(1727165608, -890671932, 120248668)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1490455961, -890671928, 120248648), ResourceTextFormatter.DecodeWindowText(1020111489, -890671906, 120248670)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(873216977, -890671902, 120248648), ResourceTextFormatter.DecodeWindowText(87005507, -890671896, 120248646)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(714141148, -890671892, 120248648), ResourceTextFormatter.DecodeWindowText(2090064668, -890672372, 120248684)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1346356425, -890672368, 120248648), ResourceTextFormatter.DecodeWindowText(1308393677, -890672352, 120248668)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1699334548, -890672348, 120248648), ResourceTextFormatter.DecodeWindowText(802638423, -890672318, 120248662)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(885504316, -890672314, 120248648), ResourceTextFormatter.DecodeWindowText(1674435077, -890672298, 120248668)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(923803584, -890672294, 120248648), ResourceTextFormatter.DecodeWindowText(389235147, -890672280, 120248670)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(249785275, -890672276, 120248648), ResourceTextFormatter.DecodeWindowText(1278958506, -890672250, 120248666)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1930838342, -890672246, 120248648), ResourceTextFormatter.DecodeWindowText(1099846127, -890672230, 120248668)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(814476133, -890672226, 120248648), ResourceTextFormatter.DecodeWindowText(1816322180, -890672216, 120248642)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1799164155, -890672212, 120248648), ResourceTextFormatter.DecodeWindowText(1766394591, -890672196, 120248668)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1904461107, -890672192, 120248648), ResourceTextFormatter.DecodeWindowText(665945064, -890672180, 120248640)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(335184301, -890672176, 120248648), ResourceTextFormatter.DecodeWindowText(492294930, -890672146, 120248662)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(521560663, -890672142, 120248648), ResourceTextFormatter.DecodeWindowText(453337942, -890672634, 120248664)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1605668191, -890672630, 120248648), ResourceTextFormatter.DecodeWindowText(467071713, -890672610, 120248664)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1585706052, -890672606, 120248648), ResourceTextFormatter.DecodeWindowText(331416871, -890672590, 120248668)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1596331229, -890672586, 120248648), ResourceTextFormatter.DecodeWindowText(1468291148, -890672558, 120248656)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1027725527, -890672554, 120248648), ResourceTextFormatter.DecodeWindowText(1622510242, -890672530, 120248660)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(721433028, -890672526, 120248648), ResourceTextFormatter.DecodeWindowText(1180385295, -890672478, 120248700)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1791571457, -890672474, 120248648), ResourceTextFormatter.DecodeWindowText(2072323036, -890672466, 120248644)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1379501928, -890672462, 120248648), ResourceTextFormatter.DecodeWindowText(366238824, -890672446, 120248668)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(65488266, -890672442, 120248648), ResourceTextFormatter.DecodeWindowText(222492830, -890672430, 120248640)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1893128453, -890672426, 120248648), ResourceTextFormatter.DecodeWindowText(2052304363, -890672420, 120248646)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(653724471, -890672416, 120248648), ResourceTextFormatter.DecodeWindowText(2011356905, -890672392, 120248660)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(505612879, -890672388, 120248648), ResourceTextFormatter.DecodeWindowText(43032706, -890672874, 120248666)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1935064635, -890672870, 120248648), ResourceTextFormatter.DecodeWindowText(2124079608, -890672846, 120248660)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1511095144, -890672842, 120248648), ResourceTextFormatter.DecodeWindowText(1102399789, -890672814, 120248656)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(119711280, -890672810, 120248648), ResourceTextFormatter.DecodeWindowText(1288470453, -890672786, 120248660)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1445940840, -890672782, 120248648), ResourceTextFormatter.DecodeWindowText(385368786, -890672768, 120248670)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(316600470, -890672764, 120248648), ResourceTextFormatter.DecodeWindowText(1312165146, -890672750, 120248646)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(567088180, -890672746, 120248648), ResourceTextFormatter.DecodeWindowText(2106422653, -890672738, 120248644)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(679278193, -890672734, 120248648), ResourceTextFormatter.DecodeWindowText(1065690202, -890672724, 120248642)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1674468394, -890672720, 120248648), ResourceTextFormatter.DecodeWindowText(2118281598, -890672692, 120248656)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(351637812, -890672688, 120248648), ResourceTextFormatter.DecodeWindowText(615723068, -890672672, 120248668)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1414138361, -890672668, 120248648), ResourceTextFormatter.DecodeWindowText(1450872015, -890672648, 120248664)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(408950128, -890672644, 120248648), ResourceTextFormatter.DecodeWindowText(1024529989, -890673126, 120248662)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(167585955, -890673122, 120248648), ResourceTextFormatter.DecodeWindowText(1148288394, -890673108, 120248670)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1689010413, -890673104, 120248648), ResourceTextFormatter.DecodeWindowText(965452279, -890673086, 120248642)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(1826722632, -890673082, 120248648), ResourceTextFormatter.DecodeWindowText(285686375, -890672986, 120248620)));
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(130416519, -890672982, 120248648), ResourceTextFormatter.DecodeWindowText(2137877368, -890672944, 120248678)));
      // This is the last of the 62 Add calls. A row added here or anywhere else in this block
      // still ends up in its sorted position, not at the end of the returned list.
      list.Add(new State(ResourceTextFormatter.DecodeWindowText(305264496, -890672940, 120248648), ResourceTextFormatter.DecodeWindowText(2005885248, -890672900, 120248676)));
      // OrderBy compares StateID with the default string comparer, which is culture-sensitive
      // rather than ordinal. The sort is stable, so rows with equal IDs keep their Add order. For
      // example, IDs added as "B", "A", "B" come back as "A", "B", "B", with the two "B" rows in
      // their original relative order. Null IDs sort before all non-null ones. ToList runs the
      // sort once, here, instead of deferring it to the caller's enumeration.
      return list.OrderBy(x => x.StateID).ToList();
    }

    /// <summary>
    /// State is nested and public, so code outside refers to it as USPSStates.State. Both
    /// properties have public setters, so changing StateID after the list is returned does not
    /// re-sort that list.
    /// </summary>
    public class State
    {
      /// <summary>
      /// The field starts as null, but the constructor always assigns it. It holds null only if
      /// null is passed in or set later.
      /// </summary>
      private string _StateID = null;
      /// <summary>
      /// The getter and setter store and return the value as given, with no trimming or validation.
      /// An empty or null ID is accepted and is used as-is as the sort key in GetUSPSStates.
      /// </summary>
      public string StateID { get { return _StateID; } set { _StateID = value; } }

      /// <summary>
      /// The name is stored independently of the ID: nothing enforces any link between the two, and
      /// either can be changed on its own.
      /// </summary>
      private string _StateName = null;
      public string StateName { get { return _StateName; } set { _StateName = value; } }

      /// <summary>
      /// Arguments are ID first, then name. Because both parameters are strings, the compiler
      /// cannot catch a swapped pair at a call site; a swap would silently change which value is
      /// used for sorting.
      /// </summary>
      public State(string stateID, string stateName)
      {
        // The values are assigned through the property setters rather than the fields directly.
        // The effect is the same, because the setters only store the value.
        StateID = stateID;
        StateName = stateName;
      }
    }
  }
}
