// Stand-in for the spline plug-in: a path through the SplineNode objects under the spline, in
// order, and an animator that moves its object along it.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Marks a child of a spline as one of its nodes.</summary>
public class SplineNode : MonoBehaviour
{
}

public class Spline : MonoBehaviour
{
    public List<Vector3> NodePositions()
    {
        List<Vector3> nodes = new List<Vector3>();
        foreach (Transform child in transform)
        {
            if (child.GetComponent<SplineNode>() != null) nodes.Add(child.position);
        }
        return nodes;
    }

    /// <summary>The point at fraction t (0 to 1) of the path's length.</summary>
    public Vector3 GetPositionOnSpline(float t)
    {
        List<Vector3> nodes = NodePositions();
        if (nodes.Count == 0) return transform.position;
        float length = 0f;
        for (int i = 0; i < nodes.Count - 1; i++) length += Vector3.Distance(nodes[i], nodes[i + 1]);
        float left = Mathf.Clamp01(t) * length;
        for (int i = 0; i < nodes.Count - 1; i++)
        {
            float segment = Vector3.Distance(nodes[i], nodes[i + 1]);
            if (left <= segment && segment > 0f) return nodes[i] + (nodes[i + 1] - nodes[i]) * (left / segment);
            left -= segment;
        }
        return nodes[nodes.Count - 1];
    }
}

/// <summary>Each frame moves its object by speed × deltaTime of the spline's path.</summary>
public class SplineAnimator : MonoBehaviour
{
    public Spline spline;
    public WrapMode wrapMode = WrapMode.Once;
    public float speed = 1f;
    public float passedTime;

    void Update()
    {
        if (spline == null) return;
        passedTime += speed * Time.deltaTime;
        if (wrapMode == WrapMode.Loop) passedTime = Mathf.Repeat(passedTime, 1f);
        transform.position = spline.GetPositionOnSpline(passedTime);
    }
}
