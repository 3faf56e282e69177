/*
 * Holds many two-dimensional float grids as fields of a Unity MonoBehaviour component. Only the
 * level and sky grids can be reached from outside, through properties that return and replace the
 * array reference directly. Callers share the component's array instance, so writes to its
 * elements are visible to every holder.
 */
using UnityEngine;

public partial class ReadRandData : MonoBehaviour {
  
    /// <summary>
    /// Declared without an initializer, so each grid is null until assigned; check before indexing.
    /// </summary>
    private float[,] level; 
    private float[,] sky;
    private float[,] wuJin1;
    private float[,] wuJin2;
    private float[,] wuJin3;
    private float[,] wuJin4;
    private float[,] wuJin5;
    private float[,] wuJin6;
    private float[,] wuJin7;
    private float[,] wuJin8;
    private float[,] wuJin9;
    private float[,] wuJin10;
    private float[,] wuJin11;
    private float[,] wuJin12;
    private float[,] wuJin13;
    private float[,] wuJin14;
    private float[,] wuJin15;
    private float[,] wuJin16;
    private float[,] wuJin17;
    private float[,] wuJin18;
    private float[,] skyBoss;
    private float[,] skyCoin1;
    private float[,] skyCoin2;
    private float[,] skyCoin3;
    private float[,] skyCoin4;
    private float[,] skyCoin5;
    private float[,] skyCoin6;
    private float[,] skyCoin7;
    private float[,] level1;
    private float[,] level2;
    private float[,] level3;
    private float[,] level4;
    private float[,] level5;
    private float[,] level6;
    private float[,] level7;
    private float[,] level8;
    private float[,] level9;
    private float[,] level10;
    private float[,] level11;
    private float[,] level12;
    private float[,] level13;
    private float[,] level14;
    private float[,] level15;
    private float[,] level16;
    private float[,] level17;
    private float[,] level18;
    private float[,] level19;
    private float[,] level20;
    private float[,] level21;
    private float[,] level22;
    private float[,] level23;
    private float[,] level24;
    private float[,] level25;
    private float[,] level26;
    private float[,] level27;
    private float[,] level28;
    private float[,] level29;
    private float[,] level30;
    private float[,] level31;
    private float[,] level32;
    private float[,] level33;
    private float[,] level34;
    private float[,] level35;
    private float[,] level36;
    private float[,] level37;
    private float[,] level38;
    private float[,] level39;
    private float[,] level40;

    /// <summary>
    /// Arrays are reference types, so the getter returns the stored grid itself, not a copy.
    /// </summary>
    public float[,] Level {
        get {
            return level;
        }
        // Replaces the reference without validation, so null or a grid of any shape is accepted.
        set {
            level = value;
        }
    }

    /// <summary>
    /// Works the same way as Level, for the sky grid.
    /// </summary>
    public float[,] Sky {
        get {
            return sky;
        }
        set {
            sky = value;
        }
    }
}
