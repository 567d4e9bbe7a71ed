using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Drains health by a fixed amount per frame, so the rate depends on frame rate.
/// </summary>
public class HealthBar : MonoBehaviour
{
    private float _playerHealth;

    public float MaxHealth = 100;
    public Image _greenBar;

    // Use this for initialization 
    void Start()
    {
        _playerHealth = MaxHealth;
    }

    // Update is called once per frame 
    void Update()
    {
        _playerHealth -= 0.5f;
        // No lower clamp: health goes negative while fillAmount is clamped to 0 by Image.
        _greenBar.fillAmount = (_playerHealth / MaxHealth);
    }
}
