/*
 * Shows and hides a background by activating or deactivating its object with all children. UseAnim
 * picks what Show does next: when set, the intro clip plays from normal speed; when clear, the
 * listed mesh renderers are switched off instead. BeginIdle starts the idle clip separately.
 */
using UnityEngine;

public class Background : MonoBehaviour
{
	[SerializeField]
	private Animation m_animTarget;

	[SerializeField]
	private string m_introAnim;

	[SerializeField]
	private string m_idleAnim;

	[SerializeField]
	private MeshRenderer[] m_renderer;

	private bool m_useAnim;

	public bool UseAnim
	{
		get
		{
			return this.m_useAnim;
		}
		set
		{
			this.m_useAnim = value;
		}
	}

	public void SetVisible(bool value)
	{
		if (value)
		{
			this.Show();
		}
		else
		{
			this.Hide();
		}
	}

	public void Show()
	{
		base.gameObject.SetActiveRecursively(true);
		// Both branches act only if an intro clip is named and neither the intro nor the idle clip
		// is already playing, so repeated Show calls don't restart a running clip.
		if (this.m_useAnim && this.m_animTarget != null && !string.IsNullOrEmpty(this.m_introAnim) && !this.m_animTarget.IsPlaying(this.m_introAnim) && !this.m_animTarget.IsPlaying(this.m_idleAnim))
		{
			this.m_animTarget[this.m_introAnim].speed = 1f;
			this.m_animTarget.Play(this.m_introAnim);
		}
		else if (!this.m_useAnim && this.m_animTarget != null && !string.IsNullOrEmpty(this.m_introAnim) && !this.m_animTarget.IsPlaying(this.m_introAnim) && !this.m_animTarget.IsPlaying(this.m_idleAnim))
		{
			// With animation off, the object stays active but its renderers are disabled, leaving
			// it unseen.
			MeshRenderer[] renderer = this.m_renderer;
			for (int i = 0; i < renderer.Length; i++)
			{
				MeshRenderer meshRenderer = renderer[i];
				meshRenderer.enabled = false;
			}
		}
	}

	public void Hide()
	{
		base.gameObject.SetActiveRecursively(false);
	}

	public void BeginIdle()
	{
		// Skips when idle is already playing, so repeated calls don't restart it.
		if (this.m_animTarget != null && !string.IsNullOrEmpty(this.m_idleAnim) && !this.m_animTarget.IsPlaying(this.m_idleAnim))
		{
			this.m_animTarget[this.m_idleAnim].speed = 1f;
			this.m_animTarget.Play(this.m_idleAnim);
		}
	}
}
