/*
 * Plays a splash sequence in which each sprite swings into view by turning about the Y axis. After
 * the last sprite, the background fades out and the object deactivates. Update first waits
 * framesToWait frames, then either turns the image or fades the background. loadNextImage advances
 * the index and sets finish when the list runs out.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TitleScreen : MonoBehaviour
{
    public List<Sprite> sprites;
    public int framesToWait = 1;
    public float rotateSpeed = 1f;
    public float transitionSpeed = 1f;

    private int currentSprite = -1;

    private Image background;
    private Image image;

    private bool finish = false;

	void Start()
	{
        background = GetComponent<Image>();
        image = transform.Find("Image").GetComponent<Image>();
        loadNextImage();
	}
	
	void Update()
	{
        if (0 < framesToWait)
        {
            framesToWait--;
        }
        else
        {
            if (finish)
            {
                // Alpha drops by transitionSpeed per second, and the object turns off once it
                // would go below 0.
                float a = background.color.a - (Time.deltaTime * transitionSpeed);

                if (a < 0f)
                {
                    gameObject.SetActive(false);
                }
                else
                {
                    background.color = new Color(background.color.r, background.color.g, background.color.b, a);
                }
            }
            else
            {
                float rot = image.transform.eulerAngles.y - (Time.deltaTime * rotateSpeed);

                // eulerAngles reads back in 0 to 360. Starting at 90, the angle falls through 0,
                // wraps to about 359, and enters the 90 to 270 range once it passes 270, meaning
                // the sprite has swung round edge-on again.
                if (90.0f < rot && rot < 270.0f) {
                    // The image is left edge-on; loadNextImage resets it to 90 only if another
                    // sprite follows.
                    image.transform.eulerAngles = new Vector3(0, -90);
                    loadNextImage();
                }
                else
                {
                    image.transform.eulerAngles = new Vector3(0, rot);    
                }
            }
        }
	}
    
    void loadNextImage()
    {
        currentSprite++;

        if (currentSprite < sprites.Count)
        {
            image.sprite = sprites[currentSprite];
            image.transform.eulerAngles = new Vector3(0, 90);
        }
        else
        {
            finish = true;
        }
    }
}
