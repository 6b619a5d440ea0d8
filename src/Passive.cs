/// <summary>
/// Side effect a hit carries (slow, burn, critical, ...); applied in PlayerCtrl.PrimenaPasiva.
/// No_Passive is first so a bullet prefab's default is "none".
/// </summary>
public enum Passive {
	No_Passive,
	RO_AA_SlowDown,
	RO_A1_SlowDown,
	DL_AA_DOT,
	DL_A1_DOT,
	DL_A2_DOT_SlowDown,
	DL_UL_SlowDown,
	VK_A1_SlowDown,
	DS_AA_Critical,
	DS_A2_IMMOBILE,
	GY_UL_Move,
	GY_AA_CollDown,
	SC_AA_DOT,
	SC_A2_Heal
}
