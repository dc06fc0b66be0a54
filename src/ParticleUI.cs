/*
 * Spawns UI particles as child objects and animates each one in its own coroutine. Each particle
 * moves along its rotated local x axis, with optional slowdown, shrinking and falling. Burst and
 * star emitters create new particles that are destroyed when their animation ends. The constant
 * emitter instead reuses a pool built beforehand by PrepareConstantEmitter: it takes inactive
 * particles from particlesDead and returns them there when they finish. deadCount tracks the size
 * of that free list, and every animated particle is placed at the emitter's cached sibling index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ParticleUI : MonoBehaviour
{

    public GameObject particlePrefab;
    public Color golden;
    public Color white;
    public Color[] fireworksColor;

    [HideInInspector]
    public bool isActive = true;

    int index;
    float screenHeight;
    int deadCount;
    List<GameObject> allParticles = new List<GameObject>();
    List<GameObject> particlesDead = new List<GameObject>();

    private void Awake()
    {
        float ratio = (float)Screen.width / Screen.height;
        // screenHeight is 400 times the width-to-height ratio; for example, 1920x1080 gives about
        // 711.
        screenHeight = 400 * ratio;
    }

    // Use this for initialization
    void Start()
    {
        // This cached index is reused by every particle's SetSiblingIndex call.
        index = transform.GetSiblingIndex();
    }

    public IEnumerator BurstEmitter(int type, int particlePerBurst, float seconds)
    {
        float _T = 0f;
        float step = 0f;
        float s = 0f;

        // The first burst fires on the first frame, because step starts at zero. Each burst moves
        // the emitter to a random point, with x within ±100 and y within 45% of screenHeight
        // either way, and spawns there. The next burst waits 0.2 to 1 second.
        while (s < seconds)
        {
            s += Time.deltaTime;
            _T += Time.deltaTime;
            if (_T > step)
            {
                float posX = Random.Range(-100f, 100f);
                float posY = Random.Range(-screenHeight * 0.45f, screenHeight * 0.45f);
                GetComponent<RectTransform>().anchoredPosition = new Vector2(posX, posY);
                for (int i = 0; i < particlePerBurst; i++)
                {
                    SpawnParticle(type);
                }
                _T = 0f;
                step = Random.Range(0.2f, 1f);
            }
            yield return null;
        }
    }

    public void StarsBurstEmitter(int type, int particlePerBurst)
    {
        for (int i = 0; i < particlePerBurst; i++)
        {
            SpawnParticle(type);
        }
    }

    public void PrepareConstantEmitter(int particlePerSecond, float lifetime)
    {
        // The pool covers the most particles alive at once; for example, 10 per second with a 2.5
        // second lifetime gives 25.
        int nbPart = Mathf.CeilToInt(particlePerSecond * lifetime);
        for (int i = 0; i < nbPart; i++)
        {
            GameObject particle = Instantiate(particlePrefab, Vector2.zero, Quaternion.identity, transform);
            particle.SetActive(false);
            allParticles.Add(particle);
        }
    }

    /// <summary>
    /// Resets the pool so every prepared particle that is not still playing is available before
    /// emitting; one still playing rejoins it when its coroutine ends. Runs until animtime passes
    /// or isActive is cleared, and the null check stops it once this component is destroyed.
    /// </summary>
    public IEnumerator ConstantEmitter(int particlePerSecond, float lifetime, float animtime)
    {
        particlesDead.Clear();
        for (int i = 0; i < allParticles.Count; i++)
        {
            if (!allParticles[i].activeSelf)
                particlesDead.Add(allParticles[i]);
        }
        deadCount = particlesDead.Count;

        isActive = true;
        float time = 0f;
        float _T = 0f;
        float step = 1f / particlePerSecond;

        while (isActive && this != null)
        {
            _T += Time.deltaTime;
            time += Time.deltaTime;
            if (time > animtime)
            {
                isActive = false;
            }
            if (_T > step)
            {
                // Several emissions can be due in one frame. With step 0.05 and a 0.12 s frame,
                // _T/step is 2.4 and rounds to 2. The count is capped by the free particles, so
                // emissions are dropped when the pool runs dry.
                int part = Mathf.RoundToInt(_T / step);
                if (part > deadCount)
                    part = deadCount;
                for (int i = 0; i < part; i++)
                {
                    // The offset is drawn from a range whose width is itself random, so offsets
                    // cluster near zero.
                    float decalage = Random.Range(0f, 30f);
                    decalage = Random.Range(-decalage, decalage);
                    GameObject particle = particlesDead[0];
                    particlesDead.RemoveAt(0);
                    deadCount--;
                    particle.SetActive(true);
                    // Pooled particles are golden, shrink and slow down, and return to
                    // particlesDead instead of being destroyed.
                    StartCoroutine(ParticleCoroutine(particle, lifetime, Random.Range(-120f, 120f), Random.Range(5f, 20f), Random.Range(-180f, 180f), golden, new Vector2(0f, decalage), true, true, false, false, false));
                }
                _T = 0f;
            }
            yield return null;
        }
    }


    void SpawnParticle(int type)
    {
        // The defaults describe type 1 apart from speed and scale. A type outside 0–4 gets zero
        // speed and scale.
        float speed = 0f;
        float rotation = 90f;
        float scale = 0f;
        Color color = white;
        Vector2 decalage = Vector2.zero;
        bool shrink = false;
        bool slowdown = false;
        float lifetime = 2f;
        bool forceColor = false;
        bool constant = false;
        
        if (type == 0)
        {
            rotation = Random.Range(0f, 360f);
            speed = Random.Range(50f, 200f);
            scale = Random.Range(10f, 40f);
            lifetime = 0.5f;
            color = golden;
        }
        else if (type == 1)
        {
            speed = Random.Range(120f, 150f);
            scale = Random.Range(20f, 60f);
            float v = Random.Range(0f, 50f);
            v = Random.Range(-v, v);
            decalage = new Vector2(0f, v);
            shrink = true;
        }
        else if (type == 2)
        {
            //type == explosion
            color = fireworksColor[Random.Range(0, fireworksColor.Length)];
            speed = Random.Range(300f, 600f);
            scale = Random.Range(20f, 60f);
            rotation = Random.Range(0f, 360f);
            slowdown = true;
            shrink = true;
            // In ParticleCoroutine, forceColor becomes varyCore and constant becomes gravity, so
            // explosion particles get a random core size and fall.
            forceColor = true;
            constant = true;
        }
        else if (type == 3 || type == 4)
        {
            speed = Random.Range(150f, 250f);
            scale = 12f;
            lifetime = 3f;
            rotation = Random.Range(0f, 360f);
            slowdown = true;
            shrink = true;
            // Type 4 keeps the default white.
            if (type == 3)
            {
                color = golden;
            }
        }


        GameObject particle = Instantiate(particlePrefab, Vector2.zero, Quaternion.identity, transform);
        StartCoroutine(ParticleCoroutine(particle, lifetime, speed, scale, rotation, color, decalage, shrink, slowdown, forceColor, constant, true));
    }

    IEnumerator ParticleCoroutine(GameObject particle, float lifetime, float speed, float scale, float angle, Color color, Vector2 decalage, bool shrink, bool slowdown, bool varyCore, bool gravity, bool destroy)
    {
        RectTransform rect = particle.GetComponent<RectTransform>();
        rect.anchoredPosition = Vector2.zero;
        rect.localRotation = Quaternion.Euler(0f, 0f, angle);

        if (varyCore)
        {
            float rand = Random.Range(0f, 0.9f);
            // GetComponentsInChildren lists the particle root first, so index 2 is a deeper child;
            // its scale is randomized between 0 and 0.9.
            particle.GetComponentsInChildren<RectTransform>()[2].localScale = new Vector2(rand, rand);
        }

        if (destroy)
        {
            // SetParent keeps the world position, so the particle stays at the emitter's current
            // spot while later emitter moves no longer carry it.
            particle.transform.SetParent(particle.transform.parent.parent);
        }
        else
        {
            particle.transform.SetParent(particle.transform.parent);
        }
        particle.transform.SetSiblingIndex(index);

        Vector2 pos = rect.anchoredPosition;
        RectTransform rectParticle = particle.GetComponentsInChildren<RectTransform>()[1];
        particle.GetComponentInChildren<Image>().color = color;
        rectParticle.localScale = new Vector2(scale, scale);
        rectParticle.anchoredPosition = decalage;
        Vector2 posParticle = rectParticle.anchoredPosition;
        float t = 0f;
        // The rate brings the scale to about zero at lifetime; for example, scale 40 over 0.5 s
        // shrinks by 80 per second.
        float sizeSpeed = scale / lifetime;
        while (t < lifetime)
        {
            t += Time.deltaTime;
            // The z rotation turns local x into the particle's direction. The child moves, while
            // the root stays put unless gravity lowers it by 100 units per second.
            posParticle += new Vector2(1f, 0f) * speed * Time.deltaTime;
            if (slowdown)
            {
                // The per-frame lerp decays the speed roughly exponentially, to about 2% of its
                // start by the end of the lifetime.
                speed = Mathf.Lerp(speed, 0f, (4f / lifetime) * Time.deltaTime);
            }
            rectParticle.anchoredPosition = posParticle;

            if (shrink)
            {
                scale -= sizeSpeed * Time.deltaTime;
                rectParticle.localScale = new Vector2(scale, scale);
            }

            if (gravity)
            {
                pos -= new Vector2(0f, 1f) * 100f * Time.deltaTime;
                rect.anchoredPosition = pos;
            }

            yield return null;
        }
        if (destroy)
        {
            Destroy(particle);
        }
        else
        {
            // Returning the particle here makes it available to a running ConstantEmitter again.
            particle.SetActive(false);
            particlesDead.Add(particle);
            deadCount++;
        }
    }
}
