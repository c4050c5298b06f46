/*
 * Two sample components, each holding one public row object: a carried item and a monster's stats.
 */
using UnityEngine;

namespace GoogleFuSample
{
    public class ItemSample : MonoBehaviour
    {
        public ItemsSampleRow CarriedItem;
    }
// END ItemSample
    public class MonsterSample : MonoBehaviour
    {
        public CharacterStatsSampleRow MonsterStats;
    }

}
