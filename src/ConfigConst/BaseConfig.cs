/*
 * Holds fixed game limits: the battle array size, the card level and quality caps, the slot
 * numbers for equipment, and the numeric codes for sutra types.
 */
using UnityEngine;
namespace ConfigConst
{
    public class BaseConfig
    {
        public const int BattleArrayMaxLength = 6;
        public const int CardMaxLevel = 12;
        public const int CardMaxQuality = 6;
        public const int WeaponSlotNo = 1;
        public const int ArmorSlotNo = 2;
        public const int Assist1SlotNo = 3;
        public const int Assist2SlotNo = 4;
        /// <summary>
        /// Sutra type codes: Weapon and Armor match their slot numbers, while Assist equals only
        /// Assist1SlotNo.
        /// </summary>
        public class SutraType
        {
            public const int None = 0;
            public const int Weapon = 1;
            public const int Armor = 2;
            public const int Assist = 3;
            public SutraType()
            {
            }
        }
    }
}
