/// <summary>
/// Defines what unit systems exist
/// </summary>
public enum TUnitSystem
{
	/// <summary>
	/// The numbering starts at 1, so 0 is not a valid unit system.
	/// </summary>
	usSI = 1,
	usIP = 2,
	SI = usSI
}

/// <summary>
/// some constant for UnitfieldCount
/// </summary>
public enum TUnitShape
{
	/// <summary>
	/// The values are 0 and 1 and are used as constants.
	/// </summary>
	shRes = 0,
	shCoef = 1
}


/// <summary>
/// all _possible_ units for the numaric data
/// </summary>
public enum UNITid
{
#pragma warning disable 1591
	/// <summary>
	/// Values are positional. Inserting a member anywhere except just before CountUnits shifts the
	/// numeric value of every later unit. Names read as SI unit, double underscore, IP unit.
	/// </summary>
	not_defined,
	kg_m3__lb_ft3,
	m3_m3__ft3_ft3,
	J_kgK__Btu_lbF,
	W_mK__Btu_hftF,
	dash__dash,
	m__in,
	kg_m2s05__lb_in2s05,
	percent_Mpercent__percent_Mpercent,
	dash__perm_inch,
	m2K_W__hft2F_Btu,
	W_mK2__Btu_hftF2,
	m2_s__ft2_s,
	W_m2K__Btu_hft2F,
	C__F,
	kg_m2__lb_ft2,
	cm__in,
	K__F__Interval,
	m__ft,
	hPa__psi,
	mm__in,
	W_m2__Btu_hft2,
	percent__percent,
	Ltr_m2h__in_h,
	Mpercent__Mpercent,
	kg_sm2__lb_hft2,
	m3__ft3,
	g_m3__lb_ft3,
	kg_s__lb_s,
	_1_h__1_h,
	h__h,
	m__perm,

	s_m__s_ft,
	Wh__Btu,
	ng_smPa__permin,
	ng_sm2Pa__perm,
	kWh__kBtu,

	m2__in2,
	m2__ft2,
	kg__lb,
	kWh_m2a__kBtu_ft2a,
	mm_a__in_a,
	kg_sm2Pa__lb_hft2psi,
	Angle__Angle,
	kg_kg__lb_lb,
	MJ_m2__Btu_ft2,

	J_kg__Btu_lb,
	mg_m3__mg_m3, ppmV__ppmV, ppmm__ppmm,
	m3_s__ft3_s,
	m3_h__cfm,
	Ltr_s__Ltr_s,
	W__Btu_h,
	kW__kBtu_h,
	kg_h__lb_h,
	g_h__g_h,
	Emission_g_s,
	Emission_mg_h,
	Emission_mg_s,
	met,
	clo,
	m_s__ft_s,
	g_hm2__lb_hft2,
	kWh__BTU,
	dm3_s_m2_Pan_IP,
	kJ_m2K__Btu_ft2K,
	kW__Btu_h,
	Wh_m2__Btu_ft2,
	mm_h__in_h,
	kg_hm2__lb_hft2,
	Pa__psi,
	cm2__in2,
	MJ_m3K__Btu_ft3F,
	kWh_m2a__Btu_ft2a,
	m_d__ft_d,
	Wh_m2K__Btu_ft2F,
	Wh_m3__Btu_ft3,
	J__Btu,
	kJ__Btu,
	Ltr__Ltr,
	W_K__Btu_h_F,
	g_kg__lbw_lbda,
	g_m2h__g_m2h,
	g_g_kg_m2__g_g_kg_m2,

	kWh_kWh__Btu_Btu,
	g_kWh__g_kBtu,
	Wh_m3__W_cfm,
	m3_h__ft3_h,
	L_P_d__g_P_d,
	kh_a__khr_yr,
	kWh_m2Month__kBtu_ft2Month,
	dm3_s_m_Pan_IP,

	kWh__kWh,
	Liter__gal,
	kWh_a__kBtu_a,
	kWh_m2__kBtu_ft2,
	g_kg__kgw_kga,
	kJ_kgK__kBtu_lbF,
	d_a__d_a,
	month__month,
	hour__hour,
	kg_a__lb_a,
	Wh_m3K__Btu_ft3F,
	kKh_d__kFh_yr,
	lux__lux,
	m2_person__ft2_person,
	hrs_d__hrs_d,
	hrs_a__hrs_yr,
	kWh_d__kBtu_d,
	kWh_a__kWh_a,

	W_m2__W_m2,
	W__W, kWh_d__kWh_d,
	_1_m__1_ft,
	W_m2K2__Btu_hft2F2,
	a__yr,
	Kh_a__Fh_yr,

	Wh_m2d__Btu_ft2d,
	s__s, Liter_h__gal_h, m3_m2h__cfm_ft2, m3_hPa__cfm_Pa,

	Person__Person, W_Person__Btu_hrPerson, g_hPerson__g_hrPerson, g_m2h__g_ft2hr,
	met_Person__met_Person, met_m2__met_ft2,
	kWh_Wp__kWh_Wp, kg_Wp__kg_Wp, A__A, V__V, Percent_K,
	g_kg__grain_lb,
	kWh_Person_a__kWh_Person_yr,
	g_kg__lbw_lba, W_m2__W_ft2, kWh_m2_Person_a__kWh_m2_Person_yr, kWh_m2_Person_a__kBtu_ft2_Person_yr,

	kWh_m2a__kWh_ft2yr,
	Ns_m2__lbfs_ft2,
	Ns_m2K__lbfs_ft2F,
	J_kgK2__Btu_lbF2,
	kg_kMol__lb_kMol,
	J_K__Btu_F,
					dollar_kWh__dollar_kWh,
	dollar__dollar,
	dollar_Therm__dollar_Therm,
	Ltr__oz,
	C_d__F_d,
	d_w__d_w,
	w_y__w_y,
	kWh_Use__kWh_Use,
	min_use__min_use,
	kW__kW,
	sec__sec,
	mikrog_m3__mikrog_m3,
	hash_cm3__hash_cm3,
	ppb__ppb,
	mol_cm3_h__mol_cm3_h,
	mol_cm3__mol_cm3,
	mikrog_h__mikrog_h,
	ppb_h__ppb_h,

	/// <summary>
	/// Its value equals the number of units before it, so it can size arrays indexed by UNITid.
	/// </summary>
	CountUnits, //this must be the last
	undef = not_defined,
	__4elementsArray = CountUnits,
	// names the report code (002) uses
	none = not_defined, zero = not_defined, iNo = not_defined, uNoUnit = not_defined, t = not_defined,
	cm = cm__in, pt = cm__in, grad = C__F, iSpeedWind = m_s__ft_s
#pragma warning restore 1591
}
