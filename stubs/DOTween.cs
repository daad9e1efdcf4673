// Stand-in for DOTween (DG.Tweening): fades, moves and scales on the engine's scaled time, with
// SetDelay and OnComplete. Written for this project. The tweens live on an object of the loaded
// scene, so they go when another scene loads.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        internal float atraso, duracao, decorrido;
        internal Func<Action<float>> iniciar;
        internal Action<float> aplicar;
        internal TweenCallback aoCompletar;

        /// <summary>Advances by dt; true once the end value is set and OnComplete has run.</summary>
        internal bool Avancar(float dt)
        {
            decorrido += dt;
            if (decorrido < atraso) return false;
            aplicar ??= iniciar();
            // Progress feeds the setter unchanged, so every tween here runs linearly, unlike
            // DOTween, whose default ease is OutQuad.
            float progresso = duracao > 0 ? Math.Min(1, (decorrido - atraso) / duracao) : 1;
            aplicar(progresso);
            if (progresso < 1) return false;
            aoCompletar?.Invoke();
            return true;
        }
    }

    public class Tweener : Tween { }

    /// <summary>Runs the scene's tweens in its Update.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent atual;
        static int cenaAtual = -1;
        readonly List<Tween> tweens = new List<Tween>();

        internal static Tweener Novo(float duracao, Func<Action<float>> iniciar)
        {
            if (atual == null || cenaAtual != PlayerLoop.cena)
            {
                atual = new GameObject("[DOTween]", typeof(DOTweenComponent)).GetComponent<DOTweenComponent>();
                cenaAtual = PlayerLoop.cena;
            }
            Tweener tween = new Tweener { duracao = duracao, iniciar = iniciar };
            atual.tweens.Add(tween);
            return tween;
        }

        void Update()
        {
            foreach (Tween tween in tweens.ToList())
                if (tween.Avancar(Time.deltaTime))
                    tweens.Remove(tween);
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) =>
            DOTweenComponent.Novo(duration, () =>
            {
                float inicio = target.alpha;
                return p => target.alpha = p < 1 ? inicio + (endValue - inicio) * p : endValue;
            });

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration) =>
            DOTweenComponent.Novo(duration, () =>
            {
                Vector2 inicio = target.anchoredPosition;
                return p => target.anchoredPosition = p < 1 ? inicio + (endValue - inicio) * p : endValue;
            });

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            DOTweenComponent.Novo(duration, () =>
            {
                Vector3 inicio = target.localScale;
                return p => target.localScale = p < 1 ? inicio + (endValue - inicio) * p : endValue;
            });
    }

    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.atraso = delay;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.aoCompletar = action;
            return t;
        }
    }
}
