/*
 * Turns gamepad or axis input into movement and shooting for its GameObject, and registers itself
 * as the game's input service. Start caches sibling components and the locomotion, then Update
 * reads input each frame to steer or stop.
 */
using UnityEngine;
using ChBgLib.Util;

public class InputServiceImplComponent : MonoBehaviour, IInputService
{
    private MoveToPoint m_moveControler;
    private CombatControler m_combatControler;
    private ILocomotion m_loc;

    /// <summary>
    /// Needs MoveToPoint and CombatControler on the same GameObject, since MoveTo and TryShoot use
    /// them.
    /// </summary>
    void Start()
    {
        m_moveControler = gameObject.GetComponent<MoveToPoint>();
        m_combatControler = gameObject.GetComponent<CombatControler>();
        DIContainer.SetInputService(this);
        m_loc = Locomotion.Get(this.gameObject);

    }


    private void Update()
    {
        Vector3 dir = Vector3.zero;

        IGamePad pad = DIContainer.GetGamePad();
        if (pad != null)
        {
            dir = pad.Dir;
            // Lays the pad's 2D direction on the ground plane, so its y becomes z.
            dir = new Vector3(dir.x, 0, dir.y);
        }
        Vector3 keyDir = new Vector3(Input.GetAxis("JoyX"), 0, Input.GetAxis("JoyY"));

        // Axis input counts only when the pad gives none.
        if (dir == Vector3.zero && keyDir != Vector3.zero)
        {
            dir = keyDir;
        }

        // Fires on every frame while the axis stays above 0.5.
        if (Input.GetAxis("Fire2") > 0.5f)
        {
            TryShoot();
        }

        if (dir != Vector3.zero && m_loc != null)
        {
            if (m_loc != null)
            {
                // The input's length is passed as the speed; without input, speed drops to 0.
                m_loc.Steer(dir, dir.magnitude);
            }
        }
        else
        {
            if (m_loc != null)
            {
                m_loc.SetSpeed(0);
            }
        }
    }

    public void TryShoot()
    {
        m_combatControler.TryShoot(true);
    }

    public void MoveTo(Vector3 pos)
    {
        m_moveControler.SetTarget(pos);
    }

    public void TryUseConsumable(ConsumableType type)
    {
        DIContainer.GetConsumableService().UseConsumable(type);
    }
}
