/*
 * Loads prefabs, textures, effect items and sounds, either from Resources or from asset bundles
 * fetched through PersistentStore.instance, and returns the results through callbacks. Bundles
 * loaded by path are kept in Dic_CollectList under a slash-prefixed key, so a repeat request
 * reuses the bundle. Effect and sound-effect bundles are each kept in a single field after the
 * first load. Death sounds load a bundle per call and unload it right after use.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class ResourceHandler : MonoBehaviour {

	/// <summary>
	/// Holds the first bundle loaded by LoadTriggerEffectItem; once it is set, later calls load
	/// from it whatever _path they pass.
	/// </summary>
	private AssetBundle m_abEffect;
	private AssetBundle m_abSoundEffect;

	private List<AssetBundle> Lt_CollectList = new List<AssetBundle>();
	/// <summary>
	/// Keys are "/" + _path for textures and "/" + _path + _name for game objects, and both share
	/// this map; for example, LoadGameObject("Char/", "hero", ...) caches under "/Char/hero".
	/// </summary>
	private Dictionary<string , AssetBundle> Dic_CollectList = new Dictionary<string , AssetBundle>();

	//Resources.Load 를 사용하여 GameObject Instantiate 해서 반환
	public T GetObject<T>(string _path , string _name , bool _bIsInstantiate = true) where T : UnityEngine.Object
	{
		// With instantiation, the load is typed and a miss is logged and returns null. Without it,
		// the load is untyped and cast with as, so a miss or a wrong type returns null without a
		// log.
		if(_bIsInstantiate)
		{
			T temp = (T)Resources.Load(_path + _name , typeof(T));
			if(temp == null)
			{
				Debug.LogError("[ResourceHandler | GetObject] Path : " + _path + " Type : " + typeof(T) + " Name : " + _name);
				return null;
			}
			UnityEngine.Object obj = UnityEngine.Object.Instantiate(temp);
			// Renaming to _name drops the "(Clone)" suffix that Unity adds to instantiated copies.
			obj.name = _name;

			return obj as T;
		}

		return Resources.Load(_path + _name) as T;
	}

	//LoadAsset<Texture> 를 통하여 Texture의 정보를 반환
	public void LoadTexture(string _path , string _name , Action<Texture> _cb)
	{
		// The texture name is not part of the key, so one bundle per path serves every texture in
		// it.
		if(Dic_CollectList.ContainsKey("/" + _path))
		{
			_cb.Invoke(Dic_CollectList["/" + _path].LoadAsset<Texture>(_name));
		}
		else
		{
			PersistentStore.instance.LoadAssetBundle("/" + _path , (AssetBundle assetBundle) => {
				if( assetBundle != null )
				{
					_cb.Invoke( assetBundle.LoadAsset<Texture>(_name) );
					// The callback runs before the bundle is stored, so the cache entry exists
					// only after the callback returns.
					Dic_CollectList.Add("/" + _path, assetBundle);
				}
				else
				{
					_cb.Invoke( null );
				}
			});
		}
	}

	

	//LoadAsset<GameObject> 를 통하여 File IO Load한 Info를 사용해 Instantiate 해서 반환
	public void LoadGameObject(string _path , string _name , bool _isCollect , Action<GameObject> _cb)
	{
		if(Dic_CollectList.ContainsKey("/" + _path + _name))
		{
			GameObject resultGameObject = GameObject.Instantiate(Dic_CollectList["/" + _path + _name].LoadAsset<GameObject>(_name));
			_cb.Invoke(resultGameObject);
		}
		else
		{
			PersistentStore.instance.LoadAssetBundle("/" + _path + _name , (AssetBundle assetBundle) => {
				if( assetBundle != null )
				{
					GameObject resultGameObject = GameObject.Instantiate(assetBundle.LoadAsset<GameObject>(_name));
					_cb.Invoke( resultGameObject );
					Dic_CollectList.Add("/" + _path + _name , assetBundle);
				}
				else
				{
					_cb.Invoke( null );
				}
			});
		}
	}

	//LoadAsset<GameObject> 를 통하여 File IO Load한 Info를 반환
	public AssetBundleCreateRequest LoadGameObjectAsync(string _path , string _name)
	{
		// Returns the raw bundle request; the caller waits on it and loads the asset, and nothing
		// is cached here.
		return PersistentStore.instance.LoadAssetBundleAsync("/" + _path + _name);
	}

	//스킬 효과 (몬스터 , 플레이어 , 스킬)
	public void LoadTriggerEffectItem(string _path , string _name , Action<TriggerEffectItem> _cb )
	{
		// Only the first call's _path decides the bundle; later calls instantiate _name from
		// m_abEffect.
		if(m_abEffect == null)
		{
			PersistentStore.instance.LoadAssetBundle("/" + _path , (AssetBundle assetBundle) => {
				if( assetBundle != null )
				{
					GameObject resultGameObject = GameObject.Instantiate(assetBundle.LoadAsset<GameObject>(_name));
					TriggerEffectItem Info = resultGameObject.GetComponent<TriggerEffectItem>();
					_cb.Invoke(Info);
					m_abEffect = assetBundle;
				}
				else
				{
					_cb.Invoke( null );
				}
			});
		}
		else
		{
			GameObject resultGameObject = GameObject.Instantiate(m_abEffect.LoadAsset<GameObject>(_name));
			TriggerEffectItem Info = resultGameObject.GetComponent<TriggerEffectItem>();
			_cb.Invoke(Info);
		}
	}

	//몬스터 죽을때 사운드
	public void LoadAudioSource( string _path , string _name , Action<AudioSource> _cb)
	{
		//이번에 로드한 ASB 사용안함
		PersistentStore.instance.LoadAssetBundle("/" + _path + _name, (AssetBundle assetBundle) => {
			if( assetBundle != null )
			{
				GameObject resultGameObject = GameObject.Instantiate(assetBundle.LoadAsset<GameObject>(_name));
				AudioSource audioSource = resultGameObject.GetComponent<AudioSource>();

				_cb.Invoke(audioSource);
				// Unload(false) releases the bundle but keeps the loaded assets, so the
				// instantiated AudioSource stays usable; the next call loads the bundle again.
				assetBundle.Unload(false);
			}
		});
	}

	//공격 들어갈때 붙는 사운드
	public void LoadSoundEffectSource( string _path , string _name , Action<AudioSource> _cb)
	{
		//이번에 로드한 ASB 사용함
		if(m_abSoundEffect == null)
		{
			PersistentStore.instance.LoadAssetBundle("/" + _path , (AssetBundle assetBundle) => {
				if( assetBundle != null )
				{
					GameObject resultGameObject = GameObject.Instantiate(assetBundle.LoadAsset<GameObject>(_name));
					AudioSource audioSource = resultGameObject.GetComponent<AudioSource>();

					_cb.Invoke(audioSource);
					m_abSoundEffect = assetBundle;
				}
				else
				{
					_cb.Invoke( null );
				}
			});
		}
		else
		{
			GameObject resultGameObject = GameObject.Instantiate(m_abSoundEffect.LoadAsset<GameObject>(_name));
			AudioSource audioSource = resultGameObject.GetComponent<AudioSource>();

			_cb.Invoke(audioSource);
		}
	}

	public void OnRelease()
	{
		if(m_abEffect != null)
		{
		}
		
		if(m_abSoundEffect != null)
		{
		}

		if(Dic_CollectList != null && Dic_CollectList.Count > 0)
		{
		}
	}
}
