/*
 * Morphs a mesh copied from a skinned model between its original and target vertex positions,
 * sweeping along world X. Init copies the meshes, sets up the ShapeMaskData components on originGO
 * and targetGO and fills their vertex lists; StartMove must come after Init. Each frame Update
 * moves a threshold, lastmg, and moves the vertices whose original X lies past it. Forward moves
 * go toward the target and reverse moves go back to the original. When the tracked vertex reaches
 * its goal, a coroutine waits one second, clears isActive and raises OnMoveFinishCallback.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using XLua;

public class ShapeMaskController : MonoBehaviour
{
    /// <summary>
    /// The XLua attribute lets Lua functions be assigned to this delegate and so to
    /// OnMoveFinishCallback.
    /// </summary>
    [CSharpCallLua]
    public delegate void ActionMoveFinish();
    public GameObject originGO;
    public GameObject targetGO;
    public GameObject modelGO;

    public MeshFilter oriMesh;
    public MeshFilter tarMesh;


    public bool isInit;
    public bool isActive;
    public bool IsAutoStart;


    public event ActionMoveFinish OnMoveFinishCallback;
    public Renderer oriRenderer;

    private ShapeMaskData _oriChanger;

    private ShapeMaskData _tarChanger;
    private Transform modelTrans;

    private bool isObverse = true;

    private float force = 10;   //力量

    private float isInRangeLastmg = 100;
    private float currentDiscence = -1;

    private float totalDiscence;
    private float lastmg = -2;

    private float startX = -9999;
    private float speed = 0.8f;
    private bool iskeepTurning = true;
    private Vector3 lastPointPos;

    private Vector3 doubleLerpZ;
    void Start()
    {
        if (IsAutoStart)
        {
            Init(true);
        }
    }

    public void Init(bool _isObverse = false)
    {
        isObverse = _isObverse;

        Debug.LogError("isObverse=z-------------------------------------------------------------------" + isObverse);
        // Instantiated prefabs carry "(Clone)" in their name. The model is looked up by its child
        // with the plain name.
        var modelName = modelGO.gameObject.name.Replace("(Clone)", "");
        modelTrans = modelGO.transform.Find(modelName);
        // originGO is placed at that child, offset slightly down (−0.005 in y) and back (−0.002 in
        // z).
        originGO.transform.position = modelTrans.position + new Vector3(0f, -0.005f, -0.002f);
        oriMesh = originGO.GetComponent<MeshFilter>();
        tarMesh = targetGO.GetComponent<MeshFilter>();

        oriMesh.mesh = modelTrans.GetComponent<SkinnedMeshRenderer>().sharedMesh;
        tarMesh.mesh = originGO.GetComponent<MeshFilter>().mesh;

        oriRenderer = originGO.transform.GetComponent<Renderer>();

        _oriChanger = originGO.GetComponent<ShapeMaskData>().Init();
        _tarChanger = targetGO.GetComponent<ShapeMaskData>().Init();

        // Must run after both ShapeMaskData Init calls and the mesh assignments, because it reads
        // the meshes from those components.
        InitiateDiffVertexWeld();

        _oriChanger.initialized = true;
        _tarChanger.initialized = true;
        isInit = true;
    }

    public void SetToTargetPos()
    {
        SetToTargetPos(_tarChanger.pos);
    }

    public void SetToOriginPos()
    {
        SetToTargetPos(_oriChanger.oriPos);
    }

    /// <summary>
    /// Each vertex index of target is written into the working positions, so target needs at least
    /// as many entries as pos.
    /// </summary>
    private void SetToTargetPos(List<Vector3> target)
    {
        for (int i = 0; i < _oriChanger.pos.Count; i++)
        {
            _oriChanger.pos[i] = target[i];
            _oriChanger.AdjustVertices(_oriChanger.pos[i], i);
        }
        _oriChanger.RefreshMesh();
    }

    public void StartMove(bool _isObverse)
    {
        iskeepTurning = true;
        startX = -9999;

        isObverse = _isObverse;
        currentDiscence = -1;
     

        if (isObverse)
        {
            
            force = 13f;
            // Forward sweep: the threshold starts 0.5 left of minPos.x, and progress is measured
            // as the distance from the vertex at maxPosIndex.x to its target.
            lastmg = _oriChanger.minPos.x - 0.5f;

            // Vector2.Distance drops z, so progress and completion depend on x and y only.
            totalDiscence = Vector2.Distance(_oriChanger.pos[(int)_oriChanger.maxPosIndex.x], _tarChanger.pos[(int)_oriChanger.maxPosIndex.x]);
        }
        else
        {
            // Reverse sweep: the threshold starts 0.5 right of maxPos.x, progress is measured back
            // to the original position, and the step is larger (force 18 against 13).
            lastmg = _oriChanger.maxPos.x + 0.5f;
            totalDiscence = Vector2.Distance(_oriChanger.pos[(int)_oriChanger.minPosIndex.x], _oriChanger.oriPos[(int)_oriChanger.minPosIndex.x]);
            force = 18f;
        }
        isActive = true;
    }

    void Update()
    {
      
        if (isActive && isInit)
        {
            if (isObverse)
            {
                TransformNailMesh();
            }
            else
            {
                ReverseTransformNailMesh();
            }
        }
     
    }

    private void TransformNailMesh()
    {
        
        for (int i = 0; i < _oriChanger.pos.Count; i++)
        {
            if (_oriChanger.oriPos[i].x < lastmg)
            {
                if (startX == -9999)
                {
                    startX = _oriChanger.pos[i].x;
                }
                lastPointPos = _oriChanger.pos[i];
                // Example step with force 13, deltaTime 0.02 and speed 0.8: 13 × 0.02 × 0.8 × 0.17
                // ≈ 0.035. z is then taken from a second, larger step (factor 0.7, ≈ 0.146), so
                // depth settles sooner than x and y.
                _oriChanger.pos[i] = Vector3.MoveTowards(_oriChanger.pos[i], _tarChanger.pos[i], force * Time.deltaTime * speed*0.17f);

                doubleLerpZ = Vector3.MoveTowards(_oriChanger.pos[i], _tarChanger.pos[i], force * Time.deltaTime * speed *0.7f);
                _oriChanger.pos[i] = new Vector3(_oriChanger.pos[i].x, _oriChanger.pos[i].y, doubleLerpZ.z);

                _oriChanger.AdjustVertices(_oriChanger.pos[i], i);
            }
        }
        currentDiscence = Vector2.Distance(_oriChanger.pos[(int)_oriChanger.maxPosIndex.x], _tarChanger.pos[(int)_oriChanger.maxPosIndex.x]);
        // The threshold advances by speed (0.8) units per second, so vertices start moving in
        // order of their original X.
        lastmg += Time.deltaTime * speed;

        // startX remains at its marker value until some vertex has moved, so the mesh is only
        // refreshed once the sweep reaches it.
        if (startX != -9999)
        {
            _oriChanger.RefreshMesh();
        }
        // MoveTowards returns the goal exactly when it is within one step, so this exact
        // comparison is reached. iskeepTurning stops the coroutine from starting again on later
        // frames.
        if (currentDiscence == 0)
        {

            if (iskeepTurning)
            {
                iskeepTurning = false;
                StartCoroutine(MoveFinish());
                
            }
           
        }
    }

    private void ReverseTransformNailMesh()
    {
        
        for (int i = 0; i < _oriChanger.pos.Count; i++)
        {
            if (_oriChanger.oriPos[i].x > lastmg)
            {
                if (startX == -9999)
                {
                    startX = _oriChanger.pos[i].x;
                }

                lastPointPos = _oriChanger.pos[i];
                _oriChanger.pos[i] = Vector3.MoveTowards(_oriChanger.pos[i], _oriChanger.oriPos[i], force * Time.deltaTime * speed * 0.17f);
                // When a vertex moves more than 0.01 past its original X, its z is held at the
                // previous frame's value.
                if (_oriChanger.pos[i].x > _oriChanger.oriPos[i].x + 0.01f)
                {
                    _oriChanger.pos[i] = new Vector3(_oriChanger.pos[i].x, _oriChanger.pos[i].y, lastPointPos.z);
                }
                _oriChanger.AdjustVertices(_oriChanger.pos[i], i);
            }
        } 
        currentDiscence = Vector2.Distance(_oriChanger.pos[(int)_oriChanger.minPosIndex.x], _oriChanger.oriPos[(int)_oriChanger.minPosIndex.x]);
        lastmg -= Time.deltaTime * speed;

        if (startX != -9999)
        {
            _oriChanger.RefreshMesh();
        }

        if (currentDiscence == 0)
        {
            if (iskeepTurning)
            {
                

                iskeepTurning = false;
                StartCoroutine(MoveFinish());
                
            }

           
        }
    }

    /// <summary>
    /// isActive stays true during the one-second wait, so Update keeps running the sweep until the
    /// wait ends.
    /// </summary>
    private IEnumerator MoveFinish()
    {
        yield return new WaitForSeconds(1f);
        isActive = false;

        if (OnMoveFinishCallback != null)
        {
            OnMoveFinishCallback();
        }
        OnMoveFinish();

    }

    void OnMoveFinish()
    {
    }



    private void InitiateDiffVertexWeld()
    {
        Vector3[] originVert = _oriChanger.meshFilter.mesh.vertices;
        Vector3[] targetVert = _tarChanger.meshFilter.mesh.vertices;

        // The loop is bounded by the origin's vertex count and reads the target array at the same
        // index, so the target mesh needs at least as many vertices.
        for (int i = 0; i < originVert.Length; i++)
        {
            _oriChanger.vert.Add(originVert[i]);
            _tarChanger.vert.Add(targetVert[i]);

            // World-space positions are stored, so the sweep threshold and the progress distances
            // are in world units.
            Vector3 pos = _oriChanger.transform.TransformPoint(originVert[i]);

            _oriChanger.pos.Add(pos);
            _oriChanger.oriPos.Add(pos);
            _tarChanger.pos.Add(_tarChanger.transform.TransformPoint(targetVert[i]));
        }

        for (int i = 0; i < _oriChanger.pos.Count; i++)
        {
            List<int> oriVertex = new List<int> { };
            _oriChanger.allvertIndex.Add(oriVertex);
            List<int> tarVertex = new List<int> { };
            _tarChanger.allvertIndex.Add(tarVertex);

            // Each vertex gets an index list that holds only its own index.
            _oriChanger.allvertIndex[i].Add(i);
            _tarChanger.allvertIndex[i].Add(i);
        }

        _oriChanger.GetLimit();
        _tarChanger.GetLimit();

        if (isObverse)
        {
            lastmg = _oriChanger.minPos.x - 0.5f;
        }
        else
        {
            lastmg = _oriChanger.maxPos.x + 0.5f;
        }
    }

    public float GetProgressPercentage()
    {
        // Returns 0 before the first frame after StartMove (currentDiscence is still −1) or when
        // totalDiscence is 0. Example: total 2 and current 0.5 give 0.75.
        if (totalDiscence != 0 && currentDiscence != -1)
        {
            return 1- (currentDiscence / totalDiscence);
        }
        return 0;
    }

    public void ResetState()
    {
        isActive = false;
        isInit = false;
        _oriChanger = null;
        _tarChanger = null;
        totalDiscence = 0;
        currentDiscence = -1;
        oriRenderer = null;

        // Destroys both mesh instances and replaces the ShapeMaskData components with new ones, so
        // Init must be called again before StartMove.
        DestroyImmediate(oriMesh.mesh);
        DestroyImmediate(tarMesh.mesh);

        DestroyImmediate(originGO.GetComponent<ShapeMaskData>());
        DestroyImmediate(targetGO.GetComponent<ShapeMaskData>());

       originGO.AddComponent<ShapeMaskData>();
        targetGO.AddComponent<ShapeMaskData>();
    }
}
