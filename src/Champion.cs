/*
 * Holds one champion's stats and turns them into the combat numbers and ability text shown to the
 * player. Power, Stamina and Health each have a default and a current value, and StatsWidthBonus
 * adds to any one of them 30% of what the other two gained over their defaults. The damage and
 * cooldown getters feed that gain into PlayerCtrl.CalculateAbility on every read, so their backing
 * fields only cache the last result. Setting Power or Health re-runs SetValues, which recomputes
 * Hp and AutoAtack. Three training slots, indexed 0 to 2, hold a flag and a start time, and they
 * lower the Skin value.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[System.Serializable]
public class Champion 
{
    /// <summary>
    /// Element 0 is an int array in the order Power, Stamina, Health, DefaultStamina. Element 1 is
    /// the computed Skin value, not the skin field, so anything reading this array must use that
    /// order.
    /// </summary>
    public object[] SerializeToArray() {
        object[] ret = new object[2];
        ret[0] = new int[] {Power,Stamina,Health,DefaultStamina};
        ret[1] = Skin;
        return ret;
    }

    #region vars
    /// <summary>
    /// The defaults are the starting stats; every bonus the getters compute is measured as the
    /// current stat minus its default.
    /// </summary>
    private int defaultPower;
    private int defaultStamina;
    private int defaultHealth;
    // current stats
    private int power;
    private int stamina;
    private int health;
    //points which user upgraded in Upgrade scene
    private int upgradedPoints;
    //points to be upgraded
    private int unlocatedPoints;
    //list of bools we use to determine if player is currently traning stat
    public List<bool> isTraining;
    //list of times of starting training
    public List<DateTime> timeTraining;
    private String name;
    private float hp;
    private float defaultAutoatackDamage;
    private float autoatackDamage;
    private float defaultAbilityADamage; //those represents default values that are given when game starts
    private float defaultAbilityBDamage;
    private float defaultUltimateDamage;
    private float abilityADamage;
    private float abilityBDamage;
    private float ultimateDamage;
    private float cooldownAdefault; // base cooldowns without calculation of stamina
    private float cooldownBdefault;
    private float cooldownA; // cooldowns that are given after one calculation
    private float cooldownB;
    private string passive; //stat bonus
    private string abilityA;
    private string abilityB;
    private string ultimate;
    /// <summary>
    /// This is written by the constructor and by the Skin setter, but the Skin getter never reads
    /// it.
    /// </summary>
    private int skin;
    private int locked;
    /// <summary>
    /// The three bools and the three times below are only stored and exposed through the Pbul and
    /// Pvreme properties in this class.
    /// </summary>
    private bool pbul0;
    private bool pbul1;
    private bool pbul2;
    private DateTime pvreme0;
    private DateTime pvreme1;
    private DateTime pvreme2;
    #endregion

    #region DefaultsInstantiator

    /// <summary>
    /// For initialisation of champion class
    /// Arguments order: power, stamina, health, name, hp, autoatackDamage, abilityADamage,
    /// abilityBDamage, ultimateDamage, cooldown for abilityA, cooldown for abilityB, skin, locked,
    /// three bools and three times
    /// </summary>
    /// <param name="power"></param>
    /// <param name="stamina"></param>
    /// <param name="health"></param>
    /// <param name="name"></param>
    /// <param name="hp"></param>
    /// <param name="autoatackDamage"></param>
    /// <param name="abilityADamage"></param>
    /// <param name="abilityBDamage"></param>
    /// <param name="ultimateDamage"></param>
    /// <param name="cooldownA"></param>
    /// <param name="cooldownB"></param>
    /// <param name="skin"></param>
    /// <param name="locked"></param>
    /// <param name="bul0"></param>
    /// <param name="bul1"></param>
    /// <param name="bul2"></param>
    /// <param name="vreme0"></param>
    /// <param name="vreme1"></param>
    /// <param name="vreme2"></param>

    public Champion(int power,int stamina,int health,string name,float hp,float autoatackDamage,float abilityADamage,float abilityBDamage,float ultimateDamage,float cooldownA,
        float cooldownB, int skin, int locked, bool bul0, bool bul1, bool bul2, DateTime vreme0, DateTime vreme1, DateTime vreme2) {
        // There are exactly three slots, one per trainable stat. IsTraining, SetTraining and
        // TimeTraining rely on indexes 0 to 2 existing.
        isTraining = new List<bool>();
        isTraining.Add(false);
        isTraining.Add(false);
        isTraining.Add(false);
        timeTraining = new List<DateTime>();
        // These start times mean nothing until SetTraining(index, time) replaces them.
        timeTraining.Add(DateTime.Now);
        timeTraining.Add(DateTime.Now);
        timeTraining.Add(DateTime.Now);
        
        this.skin = 1;
        pbul0 = bul0;
        pbul1 = bul1;
        pbul2 = bul2;
        pvreme0 = vreme0;
        pvreme1 = vreme1;
        pvreme2 = vreme2;
        // The defaults must be assigned before Power and Health, because those setters call
        // SetValues, which subtracts the defaults. When Power is set, Health and Stamina are still
        // 0, so that first result is temporary. The Health assignment recomputes it once all three
        // stats are in place.
        DefaultPower = power;
        DefaultStamina = stamina;
        DefaultHealth = health;
        this.UpgradedPoints = 0;
        Power = power;
        Stamina = stamina;
        Health = health;
        Locked = locked;
        Name = name;
        // These two assignments overwrite the Hp and AutoAtack that SetValues just computed. After
        // construction they hold the values passed in, until Power or Health is set again.
        Hp = hp;
        AutoAtack = autoatackDamage;
        // The damage setters store a value, but the getters recompute from the default fields set
        // just below. These assignments therefore never change what is read back.
        AbilityADamage = abilityADamage;
        AbilityBDamage = abilityBDamage;
        UltimateDamage = ultimateDamage;
        this.defaultAutoatackDamage = autoatackDamage;
        this.defaultAbilityADamage = abilityADamage;
        this.defaultAbilityBDamage = abilityBDamage;
        this.defaultUltimateDamage = ultimateDamage;
        this.cooldownAdefault = cooldownA;
        this.cooldownBdefault = cooldownB;
        // As with damage, reading CooldownA or CooldownB recomputes from cooldownAdefault and
        // cooldownBdefault, so the stored value is replaced on the next read.
        CooldownA = cooldownA;
        CooldownB = cooldownB;
        // These placeholder texts stay until a caller passes the real ability descriptions.
        SetStrings("Null info", "Null info","Null info","Null info");
        this.skin = skin;
        UnlocatedPoints = 0;
    }
    #endregion

    public bool Pbul0
    {
        get { return pbul0; }
        set { pbul0 = value; }
    }

    public bool Pbul1
    {
        get { return pbul1; }
        set { pbul1 = value; }
    }

    public bool Pbul2
    {
        get { return pbul2; }
        set { pbul2 = value; }
    }

    public DateTime Pvreme0
    {
        get { return pvreme0; }
        set { pvreme0 = value; }
    }

    public DateTime Pvreme1
    {
        get { return pvreme1; }
        set { pvreme1 = value; }
    }

    public DateTime Pvreme2
    {
        get { return pvreme2; }
        set { pvreme2 = value; }
    }

    public int Locked
    {
        get {
            return locked;
        }
        set
        {
            locked = value;
        }
    }

    /// <summary>
    /// Every assignment also recomputes Hp and AutoAtack through SetValues.
    /// </summary>
    public int Power
    {
        get { return power; }
        set
        {
            power = value;
            SetValues();
        }
    }

    /// <summary>
    /// Unlike Power and Health, this setter does not call SetValues. A stamina change reaches Hp
    /// and AutoAtack only when Power or Health is next assigned.
    /// </summary>
    public int Stamina 
    {
        get { return stamina; }
        set { stamina = value;}
    }

    public int Health
    {
        get { return health; }
        set 
        { 
            health = value;
            SetValues();
        }
    }

    public int DefaultPower
    {
        get { return this.defaultPower; }
        set { this.defaultPower = value; }
    }

    public int DefaultStamina
    {
        get { return this.defaultStamina; }
        set { this.defaultStamina = value; }
    }

    public int DefaultHealth
    {
        get { return this.defaultHealth; }
        set { this.defaultHealth = value; }
    }

    public int UpgradedPoints
    {
        get { return upgradedPoints; }
        set { upgradedPoints = value; }
    }

    public int UnlocatedPoints
    {
        get { return this.unlocatedPoints; }
        set { this.unlocatedPoints = value; }
    }

    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    /// <summary>
    /// Any index outside 0 to 2 returns false instead of throwing.
    /// </summary>
    public bool IsTraining(int indexOfStat) {
        if (indexOfStat < 0 || indexOfStat > 2) return false;
        return isTraining[indexOfStat];
    }

    /// <summary>
    /// Marks the stat as training and records when it started. An index outside 0 to 2 changes
    /// nothing and returns false.
    /// </summary>
    public bool SetTraining(int indexOfStat, DateTime time) {
        if (indexOfStat < 0 || indexOfStat > 2) return false;
        isTraining[indexOfStat] = true;
        timeTraining[indexOfStat] = time;
        return true;
    }

    /// <summary>
    /// Clears the flag but leaves the recorded start time in place.
    /// </summary>
    public bool SetTraining(int indexOfStat) {
        if (indexOfStat < 0 || indexOfStat > 2) return false;
        isTraining[indexOfStat] = false;
        return true;
    }

    /// <summary>
    /// An index outside 0 to 2 returns the current time rather than throwing.
    /// </summary>
    public DateTime TimeTraining(int indexOfStat) {
        if (indexOfStat < 0 || indexOfStat > 2) return DateTime.Now;
        return timeTraining[indexOfStat];
    }

    /// <summary>
    /// Each stat in training subtracts one point before an integer division by 10. For example,
    /// UpgradedPoints 25 with one stat training gives 24 / 10 = 2.
    /// </summary>
    public int Skin
    {
        get
        {
            int training = 0;
            if (IsTraining(0)) training--;
            if (IsTraining(1)) training--;
            if (IsTraining(2)) training--;
            return (UpgradedPoints + training)/10;
        }
        set{skin = value;}
    }

	public float Hp
    {
        get
        {
            return hp;
        }
        set { hp = value; }
    }

	public float AutoAtack
    {
        get {
            return autoatackDamage; 
            }
        set { autoatackDamage = value; }
    }

	/// <summary>
	/// The bonus is Power with its cross-stat share minus DefaultPower. With DefaultPower 8 and
	/// StatsWidthBonus("Power") 12, the value 4 goes to CalculateAbility with 0.15 and 1, and the
	/// result is truncated to an int.
	/// </summary>
	public float AbilityADamage
    {
        get {
            var getActualBonus = StatsWidthBonus("Power") - this.DefaultPower;
            abilityADamage = (int)PlayerCtrl.CalculateAbility
            (getActualBonus, 0.15f, defaultAbilityADamage, 1);
            return abilityADamage;
        }
        set { abilityADamage = value; }
    }

	public float AbilityBDamage
    {
        get {
            var getActualBonus = StatsWidthBonus("Power") - this.DefaultPower;
            abilityBDamage = (int)PlayerCtrl.CalculateAbility
            ((getActualBonus), 0.15f, defaultAbilityBDamage, 1);
            return abilityBDamage;
        }
        set { abilityBDamage = value; }
    }

    public float UltimateDamage
    {
        get
        {
            var getActualBonus = StatsWidthBonus("Power") - this.DefaultPower;
            ultimateDamage = (int)PlayerCtrl.CalculateAbility
            ((getActualBonus), 0.15f, defaultUltimateDamage, 1);
            return ultimateDamage;
        }
        set { ultimateDamage = value; }
    }
    #region abilityCoolDown
	/// <summary>
	/// The stamina gain goes to CalculateAbility with 0.08 and -1. A result of zero or less becomes
	/// 0, and a positive result is rounded to one decimal. CalculateAbility is called twice with
	/// the same arguments.
	/// </summary>
	public float CooldownA
    {
        get {
            var baseCooldown = StatsWidthBonus("Stamina") - this.DefaultStamina;
            // cooldowns promoted by stamina are never less that 0 and we must be safe all the way;
            if (PlayerCtrl.CalculateAbility
                (baseCooldown, 0.08f, cooldownAdefault, -1) > 0f) {
            cooldownA =
                (float)Math.Round(PlayerCtrl.CalculateAbility
                (baseCooldown, 0.08f, cooldownAdefault, -1), 1);
            } else { cooldownA = 0f;}
            return cooldownA;
        }
        set { cooldownA = value; }
    }

	/// <summary>
	/// Works the same way as CooldownA, but starts from cooldownBdefault.
	/// </summary>
	public float CooldownB
    {
        get {
            
            var baseCooldown = StatsWidthBonus("Stamina") - this.DefaultStamina;
            // cooldowns promoted by stamina are never less that 0 and we must be safe all the way;
            if (PlayerCtrl.CalculateAbility
                (baseCooldown, 0.08f, cooldownBdefault, -1) > 0) {
            cooldownB = 
                (float)Math.Round(PlayerCtrl.CalculateAbility
                (baseCooldown, 0.08f, cooldownBdefault, -1), 1);
            } else {
                cooldownB = 0f;
            }
            return cooldownB;
        }
        set { cooldownB = value; }
    }
    #endregion

    /// <summary>
    /// For initialisation of champion ability's strings
    /// </summary>
    /// <param name="Passive"></param>
    /// <param name="AbilityA"></param>
    /// <param name="AbilityB"></param>
    /// <param name="Ultimate"></param>
    public void SetStrings(string Passive, string AbilityA,string AbilityB,string Ultimate)
    {
        passive = Passive;
        abilityA = AbilityA;
        abilityB = AbilityB;
        ultimate = Ultimate;
    }

    #region getAbility description
    /// <summary>
    /// Return string for champion passive and abilities in game
    /// </summary>
    /// <param name="index"> Integer that represent which ability you want to return
    /// Passive = 0
    /// AbilityA =1
    /// AbilityB = 2
    /// Ultimate =3
    /// </param>
    /// <returns></returns>
    public string GetAbility(int index)
    {

        // Each damage and cooldown getter is re-evaluated while the text is built. Case 1 can
        // give, for example, "<abilityA> <color=#ffa500ff>(damage:120,cooldown: 6.5s)</color>".
        switch (index)
        {
            case 0:
                return passive;
            case 1:
                string returnTextA = abilityA;
                returnTextA += " <color=#ffa500ff>(";
                // When damage is zero or less, the damage part is left out and only the cooldown
                // appears inside the parentheses.
                if (AbilityADamage > 0)
                {
                    returnTextA += "damage:" + AbilityADamage + ",";
                }
                returnTextA += "cooldown: " + CooldownA + "s)</color>";
                return returnTextA;
            case 2:
                string returnTextB = abilityB;
                returnTextB += " <color=#ffa500ff>(";
                if (AbilityBDamage > 0)
                {
                    returnTextB += "damage:" + AbilityBDamage + ",";
                }
                returnTextB += "cooldown: " + CooldownB + "s)</color>";
                return returnTextB;
            case 3:
                string returnText = ultimate;
                // The ultimate has no cooldown text. The whole colored suffix is dropped when its
                // damage is zero or less.
                if (UltimateDamage > 0)
                    returnText += " <color=#ffa500ff>(damage:" + UltimateDamage + ")</color>";
                return returnText;

        }
        // Any index other than 0 to 3 returns this literal text.
        return "Null";
    }
#endregion

    /// <summary>
    /// Both values are measured against a fixed 8, not against DefaultHealth or DefaultPower, with
    /// bases of 800 for Hp and 50 for AutoAtack.
    /// </summary>
    public void SetValues()
    {
        Hp = (int)PlayerCtrl.CalculateAbility
                ((StatsWidthBonus("Health") - 8), 0.15f, 800, 1);
        AutoAtack = (int)PlayerCtrl.CalculateAbility
                ((StatsWidthBonus("Power") - 8), 0.15f, 50, 1);
    }
    /// <summary>
    /// Calculates given stats from given type with bonus from the other two stats
    /// </summary>
    /// <param name="statsName">name of the value you want to get</param>
    /// <returns>int value</returns>
    public int StatsWidthBonus(string statsName)
    {
        //every stat gets 30% of what was added to the other two stats
        float bonusForPower = (Health - DefaultHealth) * 0.3f + (Stamina - DefaultStamina) * 0.3f;
        // For example, with all defaults 8, Power 10, Health 8 and Stamina 13, bonusForPower is 5
        // * 0.3 = 1.5 and bonusForHealth is (2 + 5) * 0.3 = 2.1.
        float bonusForHealth = (Power - DefaultPower) * 0.3f + (Stamina - DefaultStamina) * 0.3f;
        float bonusForStamina = (Health - DefaultHealth) * 0.3f + (Power - DefaultPower) * 0.3f;
        if (statsName == "Power")
        {
            // Math.Round rounds halves to the even neighbour, so 1.5 becomes 2 and 2.5 also
            // becomes 2.
            return Power + (int)Math.Round(bonusForPower);
        }
        else
        {
		    if (statsName == "Health")
		    {
			    return Health + (int)Math.Round(bonusForHealth);
		    }
		    else
		    {
			    if (statsName == "Stamina")
			    {
				    return Stamina + (int)Math.Round(bonusForStamina);
			    }
		    }
        }
        // Any name other than the exact, case-sensitive "Power", "Health" or "Stamina" throws.
        throw new Exception("Los strink koji je prosledjen metodi za statovi sa bonusom");
    }
}
