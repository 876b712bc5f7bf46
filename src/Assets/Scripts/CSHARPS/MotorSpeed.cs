/*
 * Turns held arrow-key state into 2D physics forces on the motorbike's body and rear wheel, and a
 * hard stop on both wheels. Update keeps four public direction flags in step with key presses and
 * releases, and other components can also write these flags. FixedUpdate reads them every physics
 * step, so a held key keeps acting for as long as its flag stays true. Left and right tilt the
 * body unless the Jaring component reports jaring, and up drives the rear wheel in the direction
 * set by Motor.hadapkanan.
 */
using System;
using UnityEngine;

[Serializable]
public class MotorSpeed : MonoBehaviour
{
	public bool arahkiri;

	public bool arahkanan;

	public bool arahatas;

	public bool arahbawah;

	public GameObject ban_belakang;

	public GameObject ban_depan;

	public GameObject body_motor;

	public GameObject body_motor2;

	public virtual void Start()
	{
		this.arahkiri = false;
		this.arahkanan = false;
		this.arahatas = false;
		this.arahbawah = false;
		// The wheels and body are looked up by exact scene object name, so renaming those objects
		// leaves these fields null and FixedUpdate then fails when it applies forces.
		this.ban_belakang = GameObject.Find("roda_belakang");
		this.ban_depan = GameObject.Find("roda_depan");
		this.body_motor = GameObject.Find("body_motor");
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.UpArrow))
		{
			this.arahatas = true;
		}
		else if (Input.GetKeyUp(KeyCode.UpArrow))
		{
			this.arahatas = false;
		}
		if (Input.GetKeyDown(KeyCode.DownArrow))
		{
			this.arahbawah = true;
		}
		else if (Input.GetKeyUp(KeyCode.DownArrow))
		{
			this.arahbawah = false;
		}
		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			this.arahkiri = true;
		}
		else if (Input.GetKeyUp(KeyCode.LeftArrow))
		{
			this.arahkiri = false;
		}
		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			this.arahkanan = true;
		}
		else if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			this.arahkanan = false;
		}
	}

	public virtual void FixedUpdate()
	{
		if (this.arahkiri && !((Jaring)this.gameObject.GetComponent(typeof(Jaring))).jaring)
		{
			this.body_motor.gameObject.rigidbody2D.AddTorque(180f);
		}
		if (this.arahkanan && !((Jaring)this.gameObject.GetComponent(typeof(Jaring))).jaring)
		{
			this.body_motor.gameObject.rigidbody2D.AddTorque(-180f);
		}
		if (this.arahatas)
		{
			// In Unity 2D, positive torque turns counterclockwise, so a bike facing right gets -70
			// to roll its rear wheel forward, and a bike facing left gets +70.
			if (((Motor)this.gameObject.GetComponent(typeof(Motor))).hadapkanan)
			{
				this.ban_belakang.gameObject.rigidbody2D.AddTorque(-70f);
			}
			else
			{
				this.ban_belakang.gameObject.rigidbody2D.AddTorque(70f);
			}
		}
		// Braking zeroes the wheels' spin outright on every physics step while the flag is held,
		// instead of applying an opposing torque.
		if (this.arahbawah)
		{
			if (((Motor)this.gameObject.GetComponent(typeof(Motor))).hadapkanan)
			{
				this.ban_belakang.gameObject.rigidbody2D.angularVelocity = 0f;
				this.ban_depan.gameObject.rigidbody2D.angularVelocity = 0f;
			}
			else
			{
				this.ban_belakang.gameObject.rigidbody2D.angularVelocity = 0f;
				this.ban_depan.gameObject.rigidbody2D.angularVelocity = 0f;
			}
		}
	}
}
