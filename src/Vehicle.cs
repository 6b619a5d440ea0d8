/*
 * Stores a vehicle's base and current speed, armor and stability, its point counters, name,
 * passive text, and three indexed training slots, each with a flag and a time. The constructor
 * seeds both the default and current stats from the same arguments and starts every slot
 * untrained. IsTraining, SetTraining and TimeTraining read and write those slots, accepting only
 * indices 0 to 2. The Skin getter turns UpgradedPoints and the training flags into a level, and
 * SerializeToArray packs that level with the current stats.
 */
using System;
using System.Collections.Generic;


[System.Serializable]
public class Vehicle {
    private int defaultSpeed;
    private int defaultArmor;
    private int defaultStability;

    private int speed;
    private int armor;
    private int stability;

    private int upgradedPoints;
    private int unlocatedPoints;
    private String name;
    private String passive;
    
    private int locked;

    /// <summary>
    /// Both lists are public and hold exactly three entries from the constructor; the indexed
    /// methods below assume that length.
    /// </summary>
    public List<bool> isTraining;
    public List<System.DateTime> timeTraining;

    private int skin;

    private bool pbul0;
    private bool pbul1;
    private bool pbul2;

    private System.DateTime pvreme0; 
    private System.DateTime pvreme1; 
    private System.DateTime pvreme2;



    /// <summary>
    /// The passed speed, armor and stability set both the Default values and the current values, so
    /// they start out equal. Points start at zero, and Passive gets a fixed placeholder.
    /// </summary>
    public Vehicle(int speed, int armor, int stability, String name, int skin, int locked, bool bul0, bool bul1, bool bul2, System.DateTime vreme0, System.DateTime vreme1, System.DateTime vreme2) {
        isTraining = new List<bool> { false, false, false };
        // Every slot gets the construction time even though none is training; SetTraining
        // overwrites a slot's time when it starts.
        timeTraining = new List<System.DateTime> { System.DateTime.Now, System.DateTime.Now, System.DateTime.Now };

        pbul0 = bul0;
        pbul1 = bul1;
        pbul2 = bul2;
        pvreme0 = vreme0;
        pvreme1 = vreme1;
        pvreme2 = vreme2;


        this.DefaultSpeed = speed;
        this.DefaultArmor = armor;
        this.DefaultStability = stability;
        this.UpgradedPoints = 0;
        this.Speed = speed;
        this.Armor = armor;
        this.Stability = stability;
        this.Locked = locked;
        this.Name = name;
        this.Passive = "Null info";
        this.skin = skin;
        unlocatedPoints = 0;
    }

    public bool Pbul0{
        get{
            return pbul0;
        }
        set{
            pbul0 = value;
        }
    }

    public bool Pbul1{
        get{
            return pbul1;
        }
        set{
            pbul1 = value;
        }
    }

    public bool Pbul2{
        get{
            return pbul2;
        }
        set{
            pbul2 = value;
        }
    }

    public System.DateTime Pvreme0{
        get{
            return pvreme0;
        }
        set{
            pvreme0 = value;
        }
    }

    public System.DateTime Pvreme1{
        get{
            return pvreme1;
        }
        set{
            pvreme1 = value;
        }
    }

    public System.DateTime Pvreme2{
        get{
            return pvreme2;
        }
        set{
            pvreme2 = value;
        }
    }


    public int Locked {
        get {
            return locked;
        }

        set {
            locked = value;
        }
    }

    public int Speed {
        get {
            return speed;
        }

        set {
            this.speed = value;
        }
    }

    public int Armor {
        get {
            return armor;
        }

        set {
            this.armor = value;
        }
    }

    public int Stability {
        get {
            return stability;
        }

        set {
            this.stability = value;
        }
    }

    public int DefaultSpeed {
        get {
            return defaultSpeed;
        }

        set {
            defaultSpeed = value;
        }
    }

    public int DefaultArmor {
        get {
            return defaultArmor;
        }

        set {
            defaultArmor = value;
        }
    }

    public int DefaultStability {
        get {
            return defaultStability;
        }

        set {
            defaultStability = value;
        }
    }

    public String Name {
        get {
            return name;
        }

        set {
            name = value;
        }
    }

    public int UpgradedPoints {
        get {
            return upgradedPoints;
        }

        set {
            upgradedPoints = value;
        }
    }

    public int UnlocatedPoints {
        get {
            return unlocatedPoints;
        }

        set {
            unlocatedPoints = value;
        }
    }

    /// <summary>
    /// An out-of-range index reports false instead of throwing.
    /// </summary>
    public bool IsTraining(int indexOfStat) {
        if(indexOfStat < 0 || indexOfStat > 2) {
            return false;
        }

        return isTraining[indexOfStat];
    }


    /// <summary>
    /// Starts training for one slot and records its time. Returns false and changes nothing if the
    /// index is outside 0 to 2.
    /// </summary>
    public bool SetTraining(int indexOfStat, System.DateTime time) {
        if(indexOfStat < 0 || indexOfStat > 2) {
            return false;
        }
        isTraining[indexOfStat] = true;
        timeTraining[indexOfStat] = time;
        return true;
    }

    /// <summary>
    /// Clears the flag only; the stored time stays, so TimeTraining still returns the last start
    /// time.
    /// </summary>
    public bool SetTraining(int indexOfStat) {
        if(indexOfStat < 0 || indexOfStat > 2) {
            return false;
        }
        isTraining[indexOfStat] = false;
        return true;
    }

    /// <summary>
    /// An out-of-range index returns the current time rather than throwing.
    /// </summary>
    public System.DateTime TimeTraining(int indexOfStat) {
        if(indexOfStat < 0 || indexOfStat > 2) {
            return System.DateTime.Now;
        }

        return timeTraining[indexOfStat];
    }

    /// <summary>
    /// The getter ignores the skin field and computes the value. The setter writes only the field,
    /// so a set is not seen by a later get.
    /// </summary>
    public int Skin {
        get {
            int training = 0;

            if (IsTraining(0))
            {
                training--;
            }
            if (IsTraining(1))
            {
                training--;
            }
            if (IsTraining(2))
            {
                training--;
            }

            // Integer division truncates toward zero. For example, UpgradedPoints 32 with two
            // slots training gives (32 - 2) / 15 = 2, and 0 with one slot training gives -1 / 15 =
            // 0.
            return (UpgradedPoints+training) / 15;
        }

        set {
            this.skin = value;
        }
    }

    public String Passive {
        get {
            return passive;
        }

        set {
            passive = value;
        }
    }

    /// <summary>
    /// Returns two elements: an int array of the current speed, armor and stability, then the
    /// computed Skin level rather than the stored skin field.
    /// </summary>
    public object[] SerializeToArray() {
        return new object[] {
            new int[] { Speed, Armor, Stability },
            Skin
        };
    }
  }
