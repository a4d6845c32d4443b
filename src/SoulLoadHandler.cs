/*
 * Attaches weapon prefabs from Prefabs/Item/Weapon/ to a character's hand bones. An Init overload
 * runs first: it finds the pivot bones by job, one for most jobs and two for Assassin, and records
 * whether renderers go to a SoulController or a ReplayController. Each EquipedWeapon overload
 * resolves a prefab name from a different source: an account item id, a table id, a given name or
 * an enemy character's items. Each falls back to a per-job default, instantiates the weapon on the
 * first pivot and, for Assassin, puts a second copy on the second pivot.
 */
using UnityEngine;

public class SoulLoadHandler : MonoBehaviour {
	/// <summary>
	/// Folder prefix passed to STUtil.Instantiate together with each weapon name.
	/// </summary>
	private const string WEAPON_PATH = "Prefabs/Item/Weapon/";
	/// <summary>
	/// Child bone names searched for under the character transform; Prop2 is looked up only for
	/// Assassin.
	/// </summary>
	private const string WEAPON_PIVOT01 = "Bip001_Prop1";
	private const string WEAPON_PIVOT02 = "Bip001_Prop2";
	private Transform m_Tr_Pivot01;
	private Transform m_Tr_Pivot02;

	private SoulController m_Player;
	private ReplayController m_Actor;

	/// <summary>
	/// Selects which controller receives the weapon's MeshRenderers: true after the
	/// ReplayController Init, false after the SoulController one.
	/// </summary>
	private bool m_bIsActor;

	public void Init(SoulController _con , Transform _tr , CharJob _job) {
		m_bIsActor = false;
		m_Player = _con;
		// Jobs other than the six listed leave both pivots unset.
		switch (_job) {
		case CharJob.Knight:
		case CharJob.Archer:
		case CharJob.Wizard:
		case CharJob.Shaman:
		case CharJob.Priest:
			m_Tr_Pivot01 = STUtil.FindChildRecursively (_tr, WEAPON_PIVOT01);
			break;
		case CharJob.Assassin:
			m_Tr_Pivot01 = STUtil.FindChildRecursively (_tr, WEAPON_PIVOT01);
			m_Tr_Pivot02 = STUtil.FindChildRecursively (_tr, WEAPON_PIVOT02);
			break;
		default:
			break;
		}
	}

	public void Init(ReplayController _con , Transform _tr , CharJob _job) {
		m_bIsActor = true;
		m_Actor = _con;
		switch (_job) {
		case CharJob.Knight:
		case CharJob.Archer:
		case CharJob.Wizard:
		case CharJob.Shaman:
		case CharJob.Priest:
			m_Tr_Pivot01 = STUtil.FindChildRecursively (_tr, WEAPON_PIVOT01);
			break;
		case CharJob.Assassin:
			m_Tr_Pivot01 = STUtil.FindChildRecursively (_tr, WEAPON_PIVOT01);
			m_Tr_Pivot02 = STUtil.FindChildRecursively (_tr, WEAPON_PIVOT02);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Sets only the pivots and leaves m_bIsActor, m_Player and m_Actor as they were, so it suits
	/// SimpleEquipedWeapon, which never uses either controller.
	/// </summary>
	public void Init(Transform _tr , CharJob _job) {

		switch (_job) {
		case CharJob.Knight:
		case CharJob.Archer:
		case CharJob.Wizard:
		case CharJob.Shaman:
		case CharJob.Priest:
			m_Tr_Pivot01 = STUtil.FindChildRecursively (_tr, WEAPON_PIVOT01);
			break;
		case CharJob.Assassin:
			m_Tr_Pivot01 = STUtil.FindChildRecursively (_tr, WEAPON_PIVOT01);
			m_Tr_Pivot02 = STUtil.FindChildRecursively (_tr, WEAPON_PIVOT02);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Default prefab name per job, used whenever no equipped item resolves; an unlisted job gets
	/// string.Empty.
	/// </summary>
	string CheckDefaultName(CharJob _job) {
		switch (_job) {
		case CharJob.Knight:
			return "weapon_sword_00";
		case CharJob.Assassin:
			return "weapon_dagger_00";
		case CharJob.Archer:
			return "weapon_bow_00";
		case CharJob.Wizard:
			return "weapon_marble_00";
		case CharJob.Shaman:
			return "weapon_wand_00";
		case CharJob.Priest:
			return "weapon_book_00";
		default:
			return string.Empty;
		}
	}
	

	/// <summary>
	/// Id 0 gives the job default. Otherwise the account item for _type and _weaponId is fetched,
	/// and a proto_id of 0 also falls back to the default. Any other proto_id is looked up in the
	/// equipment table for its prefab name. Example: an Archer with id 0 loads
	/// "Prefabs/Item/Weapon/" + "weapon_bow_00".
	/// </summary>
	public void EquipedWeapon(ObjectAttributeType _type , CharJob _job, long _weaponId) {
		string weaponName = string.Empty;
		if (_weaponId.Equals (0)) {
			weaponName = CheckDefaultName (_job);
		} else {
			BosItemData item = AccountDataStore.instance.GetEquipItem (_type, _weaponId);
			if (item.proto_id.Equals (0)) {
				weaponName = CheckDefaultName (_job);
			} else {
				GeneralEquipmentItemData itemData = TableDataManager.Instance.GetEquipmentItemData (item.proto_id);
				weaponName = itemData.sPrefabName;
			}
		}


		// The weapon is created under this transform, then re-parented to the pivot with local
		// position, rotation and scale reset, so it sits exactly on the bone and follows it.
		STUtil.Instantiate(WEAPON_PATH, weaponName, true, Vector3.zero, Quaternion.identity, Vector3.one, transform, (weapon) => {
			if (weapon != null) {
				weapon.transform.SetParent(m_Tr_Pivot01);
				weapon.transform.localPosition = Vector3.zero;
				weapon.transform.localRotation = Quaternion.identity;
				weapon.transform.localScale = Vector3.one;
				// The renderers go to the controller chosen at Init so it can manage them together
				// with the body.
				MeshRenderer[] meshRenderers = weapon.GetComponentsInChildren<MeshRenderer>();
				if (meshRenderers != null) {
					if (m_bIsActor) {
						m_Actor.PushMeshRenderer(meshRenderers);
					} else {
						m_Player.PushMeshRenderer(meshRenderers);
					}
				}
			}
		});

		// Assassins hold the same prefab in both hands, so a second copy is made and placed on
		// m_Tr_Pivot02 the same way.
		if (_job == CharJob.Assassin) {
			STUtil.Instantiate (WEAPON_PATH, weaponName, true, Vector3.zero, Quaternion.identity, Vector3.one, transform, (weapon) => {
				if (weapon != null) {
					weapon.transform.SetParent (m_Tr_Pivot02);
					weapon.transform.localPosition = Vector3.zero;
					weapon.transform.localRotation = Quaternion.identity;
					weapon.transform.localScale = Vector3.one;
					MeshRenderer[] meshRenderers = weapon.GetComponentsInChildren<MeshRenderer> ();
					if (meshRenderers != null) {
						if (m_bIsActor) {
							m_Actor.PushMeshRenderer(meshRenderers);
						} else {
							m_Player.PushMeshRenderer(meshRenderers);
						}
					}
				}
			});
		}
	}

	/// <summary>
	/// The id is used directly as the equipment table key, with no account item lookup; 0 still
	/// means the job default.
	/// </summary>
	public void EquipedWeapon(ObjectAttributeType _type , CharJob _job, int _weaponId) {
		string weaponName = string.Empty;
		if (_weaponId.Equals (0)) {
			weaponName = CheckDefaultName (_job);
		} else {
			GeneralEquipmentItemData itemData = TableDataManager.Instance.GetEquipmentItemData (_weaponId);
			weaponName = itemData.sPrefabName;
		}


		STUtil.Instantiate(WEAPON_PATH, weaponName, true, Vector3.zero, Quaternion.identity, Vector3.one, transform, (weapon) => {
			if (weapon != null) {
				weapon.transform.SetParent(m_Tr_Pivot01);
				weapon.transform.localPosition = Vector3.zero;
				weapon.transform.localRotation = Quaternion.identity;
				weapon.transform.localScale = Vector3.one;
				MeshRenderer[] meshRenderers = weapon.GetComponentsInChildren<MeshRenderer>();
				if (meshRenderers != null) {
					if (m_bIsActor) {
						m_Actor.PushMeshRenderer(meshRenderers);
					} else {
						m_Player.PushMeshRenderer(meshRenderers);
					}
				}
			}
		});

		if (_job == CharJob.Assassin) {
			STUtil.Instantiate (WEAPON_PATH, weaponName, true, Vector3.zero, Quaternion.identity, Vector3.one, transform, (weapon) => {
				if (weapon != null) {
					weapon.transform.SetParent (m_Tr_Pivot02);
					weapon.transform.localPosition = Vector3.zero;
					weapon.transform.localRotation = Quaternion.identity;
					weapon.transform.localScale = Vector3.one;
					MeshRenderer[] meshRenderers = weapon.GetComponentsInChildren<MeshRenderer> ();
					if (meshRenderers != null) {
						if (m_bIsActor) {
							m_Actor.PushMeshRenderer(meshRenderers);
						} else {
							m_Player.PushMeshRenderer(meshRenderers);
						}
					}
				}
			});
		}
	}

	/// <summary>
	/// Uses the prefab name as given; only a null or empty name falls back to the job default.
	/// </summary>
	public void EquipedWeapon(ObjectAttributeType _type , CharJob _job , string _weaponName) {

		if(string.IsNullOrEmpty(_weaponName)) {
			_weaponName = CheckDefaultName (_job);
		}


		STUtil.Instantiate(WEAPON_PATH, _weaponName, true, Vector3.zero, Quaternion.identity, Vector3.one, transform, (weapon) => {
			if (weapon != null) {
				weapon.transform.SetParent(m_Tr_Pivot01);
				weapon.transform.localPosition = Vector3.zero;
				weapon.transform.localRotation = Quaternion.identity;
				weapon.transform.localScale = Vector3.one;
				MeshRenderer[] meshRenderers = weapon.GetComponentsInChildren<MeshRenderer>();
				if (meshRenderers != null) {
					if (m_bIsActor) {
						m_Actor.PushMeshRenderer(meshRenderers);
					} else {
						m_Player.PushMeshRenderer(meshRenderers);
					}
				}
			}
		});

		if (_job == CharJob.Assassin) {
			STUtil.Instantiate (WEAPON_PATH, _weaponName, true, Vector3.zero, Quaternion.identity, Vector3.one, transform, (weapon) => {
				if (weapon != null) {
					weapon.transform.SetParent (m_Tr_Pivot02);
					weapon.transform.localPosition = Vector3.zero;
					weapon.transform.localRotation = Quaternion.identity;
					weapon.transform.localScale = Vector3.one;
					MeshRenderer[] meshRenderers = weapon.GetComponentsInChildren<MeshRenderer> ();
					if (meshRenderers != null) {
						if (m_bIsActor) {
							m_Actor.PushMeshRenderer(meshRenderers);
						} else {
							m_Player.PushMeshRenderer(meshRenderers);
						}
					}
				}
			});
		}
	}

	/// <summary>
	/// Reads the weapon from the items of character _charID. A null or empty list, or a first item
	/// with id 0, gives the job default; otherwise the first item's proto_id is looked up in the
	/// table, and later items are ignored.
	/// </summary>
	public void EquipedWeapon(CharJob _job, int _charID) {
		string weaponName = string.Empty;
		BosItemData[] items = AccountDataStore.instance.GetEnemyItems (_charID);
		if (items == null || items.Length.Equals(0) || items [0].id.Equals (0)) {
			// Same names as CheckDefaultName; an unlisted job leaves weaponName empty.
			switch (_job) {
			case CharJob.Knight:
				weaponName = "weapon_sword_00";
				break;
			case CharJob.Assassin:
				weaponName = "weapon_dagger_00";
				break;
			case CharJob.Archer:
				weaponName = "weapon_bow_00";
				break;
			case CharJob.Wizard:
				weaponName = "weapon_marble_00";
				break;
			case CharJob.Shaman:
				weaponName = "weapon_wand_00";
				break;
			case CharJob.Priest:
				weaponName = "weapon_book_00";
				break;
			}
		} else {
			GeneralEquipmentItemData itemData = TableDataManager.Instance.GetEquipmentItemData (items [0].proto_id);
			weaponName = itemData.sPrefabName;
		}

		STUtil.Instantiate(WEAPON_PATH, weaponName, true, Vector3.zero, Quaternion.identity, Vector3.one, transform, (weapon) => {
			if (weapon != null) {
				weapon.transform.SetParent(m_Tr_Pivot01);
				weapon.transform.localPosition = Vector3.zero;
				weapon.transform.localRotation = Quaternion.identity;
				weapon.transform.localScale = Vector3.one;
				MeshRenderer[] meshRenderers = weapon.GetComponentsInChildren<MeshRenderer>();
				if (meshRenderers != null) {
					if (m_bIsActor) {
						m_Actor.PushMeshRenderer(meshRenderers);
					} else {
						m_Player.PushMeshRenderer(meshRenderers);
					}
				}
			}
		});

		if (_job == CharJob.Assassin) {
			STUtil.Instantiate (WEAPON_PATH, weaponName, true, Vector3.zero, Quaternion.identity, Vector3.one, transform, (weapon) => {
				if (weapon != null) {
					weapon.transform.SetParent (m_Tr_Pivot02);
					weapon.transform.localPosition = Vector3.zero;
					weapon.transform.localRotation = Quaternion.identity;
					weapon.transform.localScale = Vector3.one;
					MeshRenderer[] meshRenderers = weapon.GetComponentsInChildren<MeshRenderer> ();
					if (meshRenderers != null) {
						if (m_bIsActor) {
							m_Actor.PushMeshRenderer(meshRenderers);
						} else {
							m_Player.PushMeshRenderer(meshRenderers);
						}
					}
				}
			});
		}
	}



	/// <summary>
	/// Resolves the name like the long-id EquipedWeapon, but always with ObjectAttributeType.Soul.
	/// </summary>
	public void SimpleEquipedWeapon(CharJob _job, long _weaponId) {
		string weaponName = string.Empty;
		if (_weaponId.Equals (0)) {
			weaponName = CheckDefaultName (_job);
		} else {
			BosItemData item = AccountDataStore.instance.GetEquipItem (ObjectAttributeType.Soul, _weaponId);
			if (item.proto_id.Equals (0)) {
				weaponName = CheckDefaultName (_job);
			} else {
				GeneralEquipmentItemData itemData = TableDataManager.Instance.GetEquipmentItemData (item.proto_id);
				weaponName = itemData.sPrefabName;
			}
		}


		STUtil.Instantiate(WEAPON_PATH, weaponName, true, Vector3.zero, Quaternion.identity, Vector3.one, transform, (weapon) => {
			if (weapon != null) {
				weapon.transform.SetParent(m_Tr_Pivot01);
				weapon.transform.localPosition = Vector3.zero;
				weapon.transform.localRotation = Quaternion.identity;
				weapon.transform.localScale = Vector3.one;
				// Unlike EquipedWeapon, the renderers are not reported; the weapon and its
				// children are moved to layer 20 instead, so neither m_Player nor m_Actor needs to
				// be set.
				NGUITools.SetChildLayer(weapon.transform, 20);
			}
		});

		// An Assassin again gets a second copy on the second pivot, with the same layer change.
		if (_job == CharJob.Assassin) {
			STUtil.Instantiate (WEAPON_PATH, weaponName, true, Vector3.zero, Quaternion.identity, Vector3.one, transform, (weapon) => {
				if (weapon != null) {
					weapon.transform.SetParent (m_Tr_Pivot02);
					weapon.transform.localPosition = Vector3.zero;
					weapon.transform.localRotation = Quaternion.identity;
					weapon.transform.localScale = Vector3.one;
					NGUITools.SetChildLayer(weapon.transform, 20);
				}
			});
		}
	}
}
