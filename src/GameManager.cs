using UnityEngine;

/// <summary>
/// State shared by every scene: one instance, made on first use, that the level scripts, Drag,
/// Leaf_Coll and loading read and write.
/// </summary>
public class GameManager
{
	static GameManager instance;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}

	public Vector3 is_old_position;
	public int i_tool_check, i_t_tool_check, i_tool, i_t_tool, i_c_tool, i_pool_items, i_leaf_count, i_m_count,
		i_dust_items, i_stand_items, i_window;
	public bool b_splash_4, b_splash_13, b_splash_25, b_dust_1, b_dust_2, b_dust_3, b_dust_4, b_dust_5, b_dust_6,
		b_home, b_wind, b_rail, b_btn, b_load_scen;
}
