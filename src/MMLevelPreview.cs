/*
 * Previous-pack button that mirrors the next-pack button. On release it slides the current pack
 * and the previous one right until the incoming pack reaches x 0. It then lowers
 * LevelPanel.isOpened, updates the caption and hides the outgoing pack. The preview flag blocks
 * overlapping slides.
 */
using UnityEngine;
using UnityEngine.UI;

public class MMLevelPreview : MonoBehaviour {
    public LevelPanel level;
    public Text LevelPackText;
    bool preview;
    GameObject pack1;
    GameObject pack2;
    float velocity;

    // Use this for initialization
    void Start()
    {
        // Covers 1280 units in level.time seconds. With time 0.5 that is 2560 units per second.
        velocity = 1280f / level.time;
    }

    // Update is called once per frame
    void Update()
    {
        if (preview)
        {
            RectTransform current = pack1.GetComponent<RectTransform>();
            RectTransform incoming = pack2.GetComponent<RectTransform>();
            current.anchoredPosition = new Vector2(current.anchoredPosition.x + Time.deltaTime * velocity, 0);
            incoming.anchoredPosition = new Vector2(incoming.anchoredPosition.x + Time.deltaTime * velocity, 0);
            if (incoming.anchoredPosition.x >= 0)
            {
                // Snapping to 0 removes the overshoot left by the last frame's step.
                incoming.anchoredPosition = new Vector2(0, 0);
                preview = false;
                level.isOpened--;
                int opened = GameObject.Find("Canvas").transform.GetChild(2).GetComponent<LevelPanel>().isOpened;
                // The caption is 1-based, so isOpened 0 shows LEVELPACK 1.
                LevelPackText.text = "LEVELPACK " + (opened + 1).ToString();
                pack1.SetActive(false);
            }
        }
    }

    public void OnUp()
    {
        // Does nothing on the first pack or while a slide is running.
        if (level.isOpened != 0 & !preview)
        {
            preview = true;
            pack1 = level.packs[level.isOpened];
            pack2 = level.packs[level.isOpened - 1];
            pack2.SetActive(true);
            // The incoming pack starts one slide width to the left.
            pack2.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1280, 0);
        }
    }

    public void OnDown()
    {
    }
}
