using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace XmlProcessing
{
  // **********************************************************************
  // OutlineMarkerTree
  // **********************************************************************
  // This class is used to define the expanded/contracted state of each
  // exploding field (page by, multiple metrics, rows.)
  // It is defined as two types of nodes: filler nodes and element nodes.
  // Filler nodes come in two varieties:
  // 1. The root node is a filler node.
  // 2. A filler node is created when there is a doorway.  A doorway occurs
  //    when a field is not adjacent to another field on the last row of
  //    that field's explosion.
  // Element nodes are created for underlying records.
  // Subtotal nodes are created for physical subtotals or marker nodes
  // for XTab subtotals.
  // Each node is created with the label, the row numbers it starts and
  // ends on, and its depth in the tree.  (The root is at level zero).
  // Because of doorways, the tree may be missing descendants, but all
  // descendants will be correctly labeled.

  internal class OutlineMarkerTree
  {
     /// <summary>
     /// Set from outside through IsRoot. Only DetermineSubtotalPosition reads it, and it then
     /// decides the position from the children instead of from row numbers.
     /// </summary>
     internal bool _isRoot;
    /// <summary>
    /// AddChild and AddPath return DUPLICATE when a path matched an existing node and its row span
    /// was folded in, and NEW otherwise.
    /// </summary>
    internal enum EnumPathResult { NEW, DUPLICATE, FAILED };
    internal object _value;
    /// <summary>
    /// Row on which this node starts. With _ogRowSpan it bounds the node's rows, so the last row is
    /// _ogRowID + _ogRowSpan - 1 (row 10 with span 3 ends on row 12).
    /// </summary>
    internal int _ogRowID;
    internal int _ogRowSpan;
    /// <summary>
    /// Set by EvaluateHelperInformation to the node's own span plus one per non-subtotal child.
    /// </summary>
    internal int _adjustedSpan;
    internal int  _elementDepth;
    internal string _style;
    internal int _columnSpan;
    internal int _columnStartPosition;

    internal int _nodeDepth;
    /// <summary>
    /// Pre-order number from EvaluateHelperInformation, which leaves -1 on subtotal nodes.
    /// EvaluateForOutline adds it to row IDs, so row 10 on node 3 becomes 13.
    /// </summary>
    internal int _nodeNumber;
    internal bool _isSubtotal;

    // for cache tree
    internal List<OutlineMarkerTree> _children;
    /// <summary>
    /// These three lists run in parallel, with one entry per subtotal child in child order.
    /// EvaluateHelperInformation appends to all three together and DetermineSubtotalPosition walks
    /// them in lockstep. The mixed pass fills only _listSubtotalRows.
    /// </summary>
    internal List<int> _listSubtotalRows;
    internal List<int> _listEndOfSpanForSubtotalRows;
    internal List<int> _listSpansForSubtotals;
    internal Outline.EnumOutlinePosition _subtotalPosition;
    internal bool _mergedRows;

    internal int _descendantCount;
    internal bool _hasSubtotalChildren;

    internal OutlineMarkerTree()
    {
      _value = null;
      _style = String.Empty;
      _children = new List<OutlineMarkerTree>();
      _listSubtotalRows = new List<int>();
      _listEndOfSpanForSubtotalRows = new List<int>();
      _listSpansForSubtotals = new List<int>();
      _nodeNumber = -1;
      _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_NONE;
      _nodeDepth = 0;
      _elementDepth = 0;
      _mergedRows = false;
      _descendantCount = 0;
      _isRoot = false;
      _hasSubtotalChildren = false;
    }

    /// <summary>
    /// Copies only the scalar fields; children, subtotal lists and computed counts start empty or
    /// zero. This lets CreatePath build a fresh chain without pulling in an existing subtree, and
    /// spans merged into the copy do not alter the source header.
    /// </summary>
    internal OutlineMarkerTree(OutlineMarkerTree omt): this()
    {
      _value = omt._value;
      _ogRowID = omt._ogRowID;
      _ogRowSpan = omt._ogRowSpan;
      _nodeDepth = omt._nodeDepth;
      _elementDepth = omt._elementDepth;
      _isSubtotal = omt._isSubtotal;
      _subtotalPosition = omt._subtotalPosition;
      _nodeNumber = omt._nodeNumber;
      _style = omt._style;
      _mergedRows = omt._mergedRows;
      _columnSpan = omt._columnSpan;
      _columnStartPosition = omt._columnStartPosition;
    }

    internal void Cleanup()
    {
      // Depth-first: each subtree is emptied before this node drops its references.
      foreach (OutlineMarkerTree child in _children)
      {
        child.Cleanup();
      }

      _children.Clear();
    }

    /// <summary>
    /// Adds an omt as a child to this node or merges the subtree and adjusts
    ///  totals.
    /// </summary>
    /// <param name="path"> The omt to add as a child to this node.</param>
    /// <param name="fetchBreak"> Whether a fetchbreak for the total or subtotal</param>
    /// <returns></returns>
    internal EnumPathResult AddChild(OutlineMarkerTree path, bool fetchBreak)
    {
      OutlineMarkerTree existingChild = null;
      EnumPathResult result = EnumPathResult.NEW;

      // Subtotal nodes are always appended and never merged with a same-valued sibling, so each
      // keeps its own row. Under a fetch break DUPLICATE is returned so that AddPath folds in the
      // span.
      if (path._isSubtotal)
      {
        if (fetchBreak)
        {
          result = EnumPathResult.DUPLICATE;
        }
        _children.Add(path);
        return result;
      }

      for (int childNdx = 0; childNdx < _children.Count; childNdx++)
      {
        existingChild = _children[childNdx];
        // Values match by their string forms, so a boxed integer 5 and the string "5" count as the
        // same header.
        if (existingChild._value.ToString() == path._value.ToString())
        {
          result = EnumPathResult.DUPLICATE;

          // A path from CreatePath has one child per level, so only its first child is followed
          // down.
          if (path._children.Count > 0)
          {
            OutlineMarkerTree pathChild = path._children[0];
            result = existingChild.AddChild(pathChild , fetchBreak);
          }

          // if child was duplicate of this existing child or if it is a fetchbreak, merge it with the existing child
          if (result == EnumPathResult.DUPLICATE || fetchBreak)
          {
            // Example: an existing span of 2 merged with a path span of 3 gives 5.
            existingChild._ogRowSpan += path._ogRowSpan;
          }

          // The first matching child wins; later siblings are not examined.
          return result;
        }
      }

      _children.Add(path);
      return EnumPathResult.NEW;
    }

    /// <summary>
    /// Adds a path onto this node.
    /// </summary>
    /// <param name="path"> </param>
    /// <param name="fetchBreak"> </param>
    /// <returns></returns>
    internal EnumPathResult AddPath
    ( OutlineMarkerTree path, bool fetchBreak)
    {
      // Merges a chain only when its top carries the same value as this node, or both tops are
      // filler nodes with null values. On a mismatch nothing is attached and NEW is returned.
      EnumPathResult result = EnumPathResult.NEW;

      bool bothNull = (path._value == null && this._value == null) ? true : false;
      bool bothValues = false;
      if (!bothNull)
      {
        bothValues = (path._value.ToString() == this._value.ToString()) ? true : false;
      }

      if (bothValues || bothNull)
      {
        // The chain must have at least one node below its top.
        OutlineMarkerTree child = path._children[0];
        result = AddChild(child, fetchBreak);
      }
      else
      {
        result = EnumPathResult.NEW;
      }

      if (result == EnumPathResult.DUPLICATE)
      {
        // On a match this node also grows by the whole path's span, not just the matched child.
        _ogRowSpan += path._ogRowSpan;
      }

      return result;
    }

    internal EnumPathResult AddPath(OutlineMarkerTree theRoot,
      List<OutlineMarkerTree> headers, bool fetchBreak)
    {
      // create the tree given the list of headers then take the root child
      OutlineMarkerTree omt = this.CreatePath(theRoot, headers);

      EnumPathResult result = AddPath(omt, fetchBreak);
      if (result == EnumPathResult.DUPLICATE && fetchBreak)
      {
        _ogRowSpan += omt._ogRowSpan;
      }

      return result;
    }

    /// <summary>
    /// Given a list of headers, creates an outlinemarker tree based on those
    /// values.
    /// </summary>
    /// <param name="theRoot"> </param>
    /// <param name="headers"> </param>
    /// <returns> </returns>
    private OutlineMarkerTree
    CreatePath(OutlineMarkerTree theRoot, List<OutlineMarkerTree> headers)
    {
      // The chain's top is a copy of theRoot, so the caller's root object is never placed in the
      // tree.
      OutlineMarkerTree applicationRoot = new OutlineMarkerTree(theRoot);
      OutlineMarkerTree retVal = applicationRoot;
      OutlineMarkerTree omt;
      OutlineMarkerTree child;

      for (int i = 0; i < headers.Count; i++)
      {
        omt = headers[i];
        // Null headers are skipped, so a missing level shortens the chain and the next header
        // hangs from the previous one.
        if (omt != null)
        {
          child = new OutlineMarkerTree(omt);

          applicationRoot._children.Add(child);
          applicationRoot = child;
        }
      }

      return retVal;
    }

    #region Populating Information for nodes.

    /// <summary>
    /// Numbers non-subtotal nodes in pre-order. Bottom-up, it also fills the subtotal lists,
    /// descendant counts, adjusted spans and subtotal positions. The Evaluate methods read these
    /// values, so this has to run over the whole tree first.
    /// </summary>
    internal void
      EvaluateHelperInformation(ref int number)
    {
      // Subtotal nodes get no number and are not descended into; their parent records their rows
      // instead.
      if (this._isSubtotal)
      {
        return;
      }

      _nodeNumber = number++;

      // leaf
      if (_nodeDepth == 0 && _children.Count == 0)
      {
        // A childless depth-0 node has no subtotals to place, and its _adjustedSpan stays 0.
        _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_NONE;
        return;
      }

      // leaf
      if (_children.Count == 0)
      {
        _adjustedSpan = _ogRowSpan;
        return;
      }

      OutlineMarkerTree child = null;
      Outline.EnumOutlinePosition childSubPos = Outline.EnumOutlinePosition.OUTLINE_POSITION_NONE;
      bool allNone = true;
      bool noneIsLeafs = true;
      bool onePrintedSubtotalPosition = false;
      for (int i = 0; i < _children.Count; i++)
      {
        child = _children[i];
        if (child._isSubtotal)
        {
          _listSubtotalRows.Add(child._ogRowID);
          // Last row the subtotal covers: row 12 with span 3 ends on row 14.
          int endOfSpan = child._ogRowID + child._ogRowSpan - 1;
          _listEndOfSpanForSubtotalRows.Add(endOfSpan);
          _listSpansForSubtotals.Add(child._ogRowSpan);
          _hasSubtotalChildren = true;
        }

        // Recursing before child._subtotalPosition is read below ensures the child's position is
        // already settled.
        child.EvaluateHelperInformation(ref number);

        if (!child._isSubtotal)
        {
          noneIsLeafs = false;
          if (!onePrintedSubtotalPosition)
          {
            childSubPos = child._subtotalPosition;
            onePrintedSubtotalPosition = true;
          }
          else
          {
            // allNone stays true only while each non-subtotal child has the same position as the
            // one before it. A single change makes it false for the rest of the loop.
            allNone = allNone && (childSubPos == child._subtotalPosition ? true : false);
            childSubPos = child._subtotalPosition;
          }
        }

        this._descendantCount += child._descendantCount;
        _hasSubtotalChildren = (_hasSubtotalChildren || child._hasSubtotalChildren);
      }

      // Adds this node's non-subtotal children to their descendants. Two such children with 2
      // descendants each, plus one subtotal child, give 2 + 2 + 2 = 6.
      _descendantCount += _children.Count - _listSubtotalRows.Count;

      // Example: span 4 with three children, one of them a subtotal, gives 4 + 3 - 1 = 6.
      _adjustedSpan = _ogRowSpan + _children.Count - _listSubtotalRows.Count;

      // parent
      DetermineSubtotalPosition();

      // if it has no subtotal children, then make the subtotals invalid
      if (!_hasSubtotalChildren)
      {
        // This check runs after DetermineSubtotalPosition, so a subtree with no subtotals anywhere
        // overrides the computed position.
        _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_NONE;
        return;
      }

      // The remaining rules combine this node's position with its non-subtotal children's. A node
      // whose children are all subtotals keeps its own position.
      if (!noneIsLeafs)
      {
        // if each child is different from the other, then return mixed
        if (!allNone)
        {
          _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_MIXED;
          return;
        }
        // if mine is none, then take the first requested state
        if (_subtotalPosition == Outline.EnumOutlinePosition.OUTLINE_POSITION_NONE)
        {
          _subtotalPosition = childSubPos;
          return;
        }

        // otherwise take the child state.
        if ((childSubPos != Outline.EnumOutlinePosition.OUTLINE_POSITION_NONE) &&
          (_subtotalPosition != childSubPos))
        {
          _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_MIXED;
          return;
        }
      }

      return;
    }

    /// <summary>
    /// Determines the position in which the subtotal should be displayed.
    /// </summary>
    protected void DetermineSubtotalPosition()
    {
      if (_listSubtotalRows.Count == 0)
      {
        _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_NONE;
        return;
      }

      if (_isRoot)
      {
        int subtotalChildren = 0;
        for (int child = 0; child < _children.Count; child++)
        {
          OutlineMarkerTree childNode = _children[child];
          if (childNode._isSubtotal)
          {
            subtotalChildren++;
          }
        }

        // if the children rows are filled with subtotal
        // rows then there can be no outline
        if (subtotalChildren == _listSubtotalRows.Count)
        {
          _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_NONE;
          return;
        }

        // otherwise, figure out telling position
        // from non subtotal row
        Outline.EnumOutlinePosition pos = Outline.EnumOutlinePosition.OUTLINE_POSITION_NONE;
        bool set = false;
        for (int childCount = 0; childCount < _children.Count; childCount++)
        {
          OutlineMarkerTree child = _children[childCount];
          if (child._isSubtotal)
          {
            continue;
          }
          else if (set == false)
          {
            pos = child._subtotalPosition;
            set = true;
          }
          else
          {
            if (pos != child._subtotalPosition)
            {
              _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_MIXED;
              return;
            }
            _subtotalPosition = child._subtotalPosition;
          }
        }

        // end root processing
        return;
      }

      // this row is the row number for which this node is printed.
      int rowBeingPrinted = _ogRowID;

      // set up marker for subposition.
      int firstRowForThisLevel = _listSubtotalRows[0];
      int firstEndOfThisLevel = _listEndOfSpanForSubtotalRows[0];
      int firstSpanForThisLevel = _listSpansForSubtotals[0];

      // determine if the subtotal row is at the same row print row id.
      // if it is then the children's print rows will display first
      bool topOfLayout = (firstRowForThisLevel == rowBeingPrinted);
      bool gapped = false;

      // It is possible that there are many subtotals printed directly after.
      IEnumerator<int> subtotalRows = (_listSubtotalRows as IEnumerable<int>).GetEnumerator();
      IEnumerator<int> subtotalSpans = (_listSpansForSubtotals as IEnumerable<int>).GetEnumerator();
      IEnumerator<int> endOfRowSpan = (_listEndOfSpanForSubtotalRows as IEnumerable<int>).GetEnumerator();

      // Each enumerator is advanced once to consume the first subtotal, which the three "first"
      // locals already hold.
      subtotalRows.MoveNext();
      subtotalSpans.MoveNext();
      endOfRowSpan.MoveNext();

      while (subtotalRows.MoveNext())
      {
        subtotalSpans.MoveNext();
        endOfRowSpan.MoveNext();

        rowBeingPrinted = subtotalRows.Current;
        // Running row on which the next subtotal must start to count as contiguous. With spans of
        // 1, subtotals on rows 10, 11, 12 pass, while 10, 11, 13 breaks at 13.
        firstRowForThisLevel += firstSpanForThisLevel;
        firstSpanForThisLevel = subtotalSpans.Current;
        firstEndOfThisLevel = endOfRowSpan.Current;

        // if there is a gap, this node is mixed.
        if (rowBeingPrinted != firstRowForThisLevel)
        {
          gapped = true;
          topOfLayout = false;
          break;
        }
        // go to next value.
      }

      // if the subtotal is at the top
      if (topOfLayout)
      {
        _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_TOP;
        return;
      }
      // if there weren't any gaps, then we would need to see if this was at the
      // bottom.
      if (!gapped)
      {
        // Example: row 10 with span 5 ends on row 14, so for BOTTOM the last subtotal must end on
        // 14.
        int lastRow = _ogRowID + _ogRowSpan - 1;
        if (firstEndOfThisLevel == lastRow)
        {
          _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_BOTTOM;
          return;
        }
        else
        {
          _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_MIXED;
          return;
        }
      }
      else
      {
        _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_MIXED;
        return;
      }
    }


    #endregion

    /// <summary>
    /// Creates the Outline when none is passed, which is why it is taken by ref.
    /// </summary>
    internal bool EvaluateForOutline(ref Outline outlineInfo)
    {
      if (outlineInfo == null)
      {
        outlineInfo = new Outline();
      }

      outlineInfo.MergedRows = false;

      return EvaluateForOutlineRecursion(ref outlineInfo);
    }

    /// <summary>
    /// Children are visited last to first, and each adds its definitions before its parent does.
    /// Deeper and later groups therefore reach outlineInfo before the group that encloses them.
    /// </summary>
    protected bool EvaluateForOutlineRecursion(ref Outline outlineInfo)
    {
      OutlineDef def;

      // A depth-0 node adds nothing and does not visit its children.
      if (_nodeDepth == 0)
      {
        return true;
      }

      def = new OutlineDef(_nodeDepth);

      for (int i = _children.Count - 1; i >= 0; --i)
      {
        OutlineMarkerTree child = _children[i];

        if (child._isSubtotal)
        {
          // add subtotal locators to outline control, not to OutlineDefinition
          int subtotalRow = child._ogRowID + _nodeNumber;
          outlineInfo.AddSubtotalPosition(subtotalRow);
          continue;
        }

        child.EvaluateForOutlineRecursion(ref outlineInfo);
      }

      // If there is no text in the node then only recurse,
      // skip add this node.
      if (_value == null)
      {
        outlineInfo.OutlinePosition = _subtotalPosition;
        return true;
      }

      int subtotalRows = _listSubtotalRows.Count;

      def.InsertRow = _ogRowID;
      def.ColumnSpanForInsert = _columnSpan;
      def.StyleForInsert = _style;
      def.ColumnPositionForValue = _columnStartPosition;

      // Our descendants print cleanly, so we can just include their
      // descendant counts in our span.
      int descendants = this._descendantCount - subtotalRows;

      // calculate the start and end rows for the group.
      def.StartOfTotalRange = _nodeNumber + _ogRowID;
      // Example: node 2 on row 5 with span 3 and 4 descendants gives a total range starting at 7
      // and spanning 7 rows.
      def.SpanOfTotalRange = _ogRowSpan + _descendantCount;

      if (subtotalRows > 0)
      {
        if (this._subtotalPosition == Outline.EnumOutlinePosition.OUTLINE_POSITION_TOP)
        {
          // The group starts below the subtotal rows: node 2 on row 5 with one subtotal starts at
          // 8. A MIXED position sets no StartOfRange here.
          def.StartOfRange = this._nodeNumber + this._ogRowID + subtotalRows;
        }
        else if (this._subtotalPosition == Outline.EnumOutlinePosition.OUTLINE_POSITION_BOTTOM)
        {
          def.StartOfRange = this._nodeNumber + this._ogRowID;
        }

        // notice we don't include subtotals in the span of the group range.
        def.SpanOfGroupRange = this._ogRowSpan + descendants;
      }
      else
      {
        // BOTTOM is written back onto the node itself, so later passes see BOTTOM rather than
        // NONE.
        _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_BOTTOM;
        def.StartOfRange = this._nodeNumber + this._ogRowID;
        def.SpanOfGroupRange = this._ogRowSpan + descendants;
      }

      outlineInfo.Add(def);

      outlineInfo.OutlinePosition = _subtotalPosition;

      return true;
    }

    /// <summary>
    /// Emits a definition only for depth-1 nodes. A depth-0 node adds nothing, and other depths
    /// pass the walk on to their children, last first.
    /// </summary>
    internal bool EvaluateForOutlineOutermost(ref Outline outlineInfo)
    {
      if (_nodeDepth == 0)
      {
        return true;
      }

      if (_nodeDepth == 1)
      {
        outlineInfo.Add(this.CreateOutlineDefintion());
        outlineInfo.OutlinePosition = _subtotalPosition;
        return true;
      }
      else
      {
        for (int i = _children.Count - 1; i >= 0; --i)
        {
          OutlineMarkerTree child = _children[i];

          child.EvaluateForOutlineOutermost(ref outlineInfo);
        }

        outlineInfo.OutlinePosition = _subtotalPosition;

        return true;
      }
    }

    /// <summary>
    /// Same range arithmetic as EvaluateForOutlineRecursion for a single node, with IsSubtotal also
    /// set and no recursion.
    /// </summary>
    protected OutlineDef CreateOutlineDefintion()
    {
      int subtotalRows = _listSubtotalRows.Count;

      OutlineDef def = new OutlineDef(_nodeDepth);

      // we are the first, so always set us up as the starting location for the outline
      def.InsertRow = _ogRowID;

      def.ColumnSpanForInsert = _columnSpan;
      def.StyleForInsert = _style;
      def.ColumnPositionForValue = _columnStartPosition;
      // to help mark as subttotal insert.
      def.IsSubtotal = _isSubtotal;
      // Our descendants print cleanly, so we can just include their
      // descendant counts in our span.
      int descendants = this._descendantCount - subtotalRows;

      // calculate the start and end rows for the group.
      def.StartOfTotalRange = _nodeNumber + _ogRowID;
      def.SpanOfTotalRange = _ogRowSpan + _descendantCount;

      if (subtotalRows > 0)
      {
        if (this._subtotalPosition == Outline.EnumOutlinePosition.OUTLINE_POSITION_TOP)
        {
          def.StartOfRange = _nodeNumber + _ogRowID + subtotalRows;
        }
        else if (this._subtotalPosition == Outline.EnumOutlinePosition.OUTLINE_POSITION_BOTTOM)
        {
          def.StartOfRange = _nodeNumber + _ogRowID;
        }

        // notice we don't include subtotals in the span of the group range.
        def.SpanOfGroupRange = _ogRowSpan + descendants;
      }
      else
      {
        // As in EvaluateForOutlineRecursion, BOTTOM is written back onto the node.
        _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_BOTTOM;
        def.StartOfRange = _nodeNumber + _ogRowID;
        def.SpanOfGroupRange = _ogRowSpan + descendants;
      }

      return def;
    }

    // Used for PFA Group Selectors:
    // Example
    // The group we are testing for is -> 1.Totals 2.Category 3.Product Category 4.Product
    // The totals are stored as follows:
    // totals at the NA level are stored in the totals individual totals row directly above
    // totals at the category level are stored in the same row as the first subtotal,
    // totals at the product level are stored in the same row as the second subtotal
    // totals at the market level are stored totals columns.

    // To accomplish this I look at all the totals rows directly under an individual
    // total row and process them. For the definition above all the totals will processed.
    // If a product had no totals then the category totals will processed.
    // if a product and category had no totals, then the NA level totals would be processed.

    // Here's another example. Lets say that there were no totals for the NA level,
    // Now the totals are stored as follows:
    // The category totals at the si row in the product category column to the left of the product category header.
    // product totals at the si row two columns to the left of the product header, because the totals rows do not
    // print on the GROUP selector when there is a subtotal.

    internal bool EvaluateForAutoGroup(ref Outline outlineInformation)
    {
      if (outlineInformation == null)
      {
        outlineInformation = new Outline();
      }
      // Unlike EvaluateForOutline, this takes MergedRows from the node.
      outlineInformation.MergedRows = _mergedRows;

      return EvaluateForAutoGroupRecursion(ref outlineInformation);
    }

    protected bool EvaluateForAutoGroupRecursion(ref Outline outlineInformation)
    {
      OutlineDef def;

      if (_nodeDepth == 0)
      {
        return true;
      }

      def = new OutlineDef(_nodeDepth);

      for (int i = _children.Count - 1; i >= 0; --i)
      {
        OutlineMarkerTree child = _children[i];

        if (child._isSubtotal)
        {
          // Subtotal rows are recorded as they are, without the node-number shift that
          // EvaluateForOutline applies.
          outlineInformation.AddSubtotalPosition(child._ogRowID);
          continue;
        }

        child.EvaluateForAutoGroupRecursion(ref outlineInformation);
      }

      // If there is no text in the node, then no need to set any info,
      // as this node is just a filler
      if (_value == null)
      {
        return true;
      }

      int subtotalRows = _listSubtotalRows.Count;

      def.ColumnPositionForValue = _columnStartPosition != _elementDepth ? _columnStartPosition : _elementDepth;
      def.ColumnSpanForInsert = _columnSpan;
      // The group span excludes the subtotal rows: span 6 with 2 subtotals gives 4, while the
      // total range keeps all 6.
      def.SpanOfGroupRange = _ogRowSpan - subtotalRows;
      def.SpanOfTotalRange = _ogRowSpan;

      if (subtotalRows > 0)
      {
        //EnumOutlinePosition.OUTLINE_POSITION_NONE should never occur if there are subtotal rows

        if (_subtotalPosition == Outline.EnumOutlinePosition.OUTLINE_POSITION_TOP)
        {
          // The group starts after the subtotals, so row 10 with 2 subtotals groups from 12, while
          // the total range starts at 10.
          def.StartOfRange = _ogRowID + subtotalRows;
          def.StartOfTotalRange = _ogRowID;
        }
        else if (_subtotalPosition == Outline.EnumOutlinePosition.OUTLINE_POSITION_BOTTOM)
        {
          def.StartOfRange = _ogRowID;
          def.StartOfTotalRange = def.StartOfRange;
        }

        outlineInformation.HasSubtotals = true;
      }
      else
      {
        // only other possibility is _subtotalPosition == Outline.EnumOutlinePosition.OUTLINE_POSITION_NONE
        _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_TOP;
        // A node with no subtotals is marked TOP here, not BOTTOM as in EvaluateForOutline, and
        // its group starts on its own row.
        def.StartOfRange = _ogRowID;
        def.StartOfTotalRange = def.StartOfRange;

        outlineInformation.HasSubtotals = false;
      }

      outlineInformation.Add(def);

      outlineInformation.OutlinePosition = _subtotalPosition;

      return true;
    }

    // WEBOUTLINE metrics pivoted to rows
    internal bool EvaluateForWebOutline(ref Outline outlineInformation)
    {
      if (outlineInformation == null)
      {
        outlineInformation = new Outline();
      }
      outlineInformation.MergedRows = false;

      return EvaluateForWebOutlineRecursion(ref outlineInformation);
    }

    protected bool EvaluateForWebOutlineRecursion(ref Outline outlineInformation)
    {
      OutlineDef def;
      OutlineMarkerTree child = null;

      // Children are walked last to first, so totalsRow and totalsColumn end up holding the first
      // subtotal child in list order, or 0 when there is none.
      int totalsRow = 0;
      int totalsColumn = 0;

      if (_nodeDepth == 0)
      {
        return true;
      }

      def = new OutlineDef(_nodeDepth);

      for (int i = _children.Count - 1; i >= 0; --i)
      {
        child = _children[i];

        if (child._isSubtotal)
        {
          totalsRow = child._ogRowID;
          totalsColumn = child._columnStartPosition;

          outlineInformation.AddSubtotalPosition(totalsRow);
          continue;
        }

        child.EvaluateForWebOutlineRecursion(ref outlineInformation);
      }

      int subtotalRows = _listSubtotalRows.Count;

      // If there is no text in the node, then no need to set any info,
      // as this node is just a filler
      if (_value == null)
      {
        outlineInformation.OutlinePosition = _subtotalPosition;
        return true;
      }

      if (_subtotalPosition == Outline.EnumOutlinePosition.OUTLINE_POSITION_TOP)
      {
        // With TOP the group starts one row below this node's row and spans one row less, so row
        // 10 with span 5 groups rows 11 to 14.
        def.StartOfRange = _ogRowID + 1;
        def.StartOfTotalRange = _ogRowID + 1;
        def.SpanOfGroupRange = _ogRowSpan - 1;
        def.SpanOfTotalRange = _ogRowSpan - 1;
      }
      else
      {
        def.SpanOfGroupRange = _ogRowSpan - 1;
        def.SpanOfTotalRange = _ogRowSpan - 1;
        // Otherwise the start is offset by _elementDepth.
        def.StartOfRange = _ogRowID + _elementDepth;
        def.StartOfTotalRange = _ogRowID + _elementDepth;
      }

      def.FirstSubtotalRow = totalsRow;
      def.FirstSubtotalColumn = totalsColumn;

      def.InsertRow = _ogRowID;
      def.ColumnSpanForInsert = _columnSpan;
      def.StyleForInsert = _style;
      def.ColumnPositionForValue = _columnStartPosition;

      def.StyleForInsert = _style;

      if (subtotalRows > 0)
      {
        //EnumOutlinePosition.OUTLINE_POSITION_NONE should never occur if there are subtotal rows
        outlineInformation.HasSubtotals = true;
      }
      else
      {
        _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_TOP;

        outlineInformation.HasSubtotals = false;
      }

      outlineInformation.Add(def);

      outlineInformation.OutlinePosition = _subtotalPosition;

      return true;
    }

    /// <summary>
    /// Mixed mode keeps row order: only the last child is compared, so a value that reappears after
    /// a different one becomes a new sibling instead of being merged. No spans are added.
    /// </summary>
    internal EnumPathResult AddPathForMixed(OutlineMarkerTree theRoot, List<OutlineMarkerTree> headers, bool fetchBreak)
    {
      // create the tree given the list of headers then take the root child
      OutlineMarkerTree omt = this.CreatePath(theRoot, headers);

      bool bothNull = (omt._value == null && this._value == null) ? true : false;

      // When both tops are null, or there are no children yet, the chain's first header goes
      // directly under this node.
      if (bothNull || this._children.Count == 0)
        return AddChildForMixed(omt._children[0]);

      // get the last child to see if they can hold their own
      int ndx = this._children.Count - 1;

      OutlineMarkerTree existingOmt = _children[ndx];
      OutlineMarkerTree newOmtChild = omt._children[0];

      // _value is an object, so == compares references here rather than the string forms AddChild
      // uses.
      if (existingOmt._value == omt._value)
      {
        existingOmt.AddChildForMixed(newOmtChild);
      }
      else
      {
        _children.Add(omt);
      }

      return EnumPathResult.NEW;
    }

    internal EnumPathResult AddChildForMixed(OutlineMarkerTree path)
    {
      int count = this._children.Count;
      int ndx = count - 1;

      if (count == 0)
      {
        // no children yet
        _children.Add(path);
        return EnumPathResult.NEW;
      }

      // get the last child to see if they can hold their own
      OutlineMarkerTree existingOmt = _children[ndx];
      // Same reference comparison as in AddPathForMixed, and only the last child can match.
      if (path._value == existingOmt._value)
      {
        if (path._children.Count == 0)
        {
          // The path ends on an existing node, so nothing is added.
          return EnumPathResult.DUPLICATE;
        }

        OutlineMarkerTree pathChild = path._children[0];
        EnumPathResult result = existingOmt.AddChildForMixed(pathChild);

        return result;
      }
      else
      {
        _children.Add(path);
        return EnumPathResult.NEW;
      }
    }

    /// <summary>
    /// Mixed numbering works differently. A node with subtotal children keeps the number current on
    /// entry and does not consume one. A node without them takes a number after its children. A
    /// subtotal leaf takes the current number without advancing it.
    /// </summary>
    internal void EvaluateHelperInformationForMixed(ref int number)
    {
      // To catch root. When no subtotals exist.
      _nodeNumber = number;

      // leaf
      if (_nodeDepth == 0 || _children.Count == 0)
      {
        if (!_isSubtotal)
        {
          _nodeNumber = number++;
        }
        return;
      }

      for (int i = 0; i < _children.Count; i++)
      {
        OutlineMarkerTree child = _children[i];

        if (child._isSubtotal)
        {
          this._listSubtotalRows.Add(child._ogRowID);
          this._hasSubtotalChildren = true;

          // Under a node with a value, subtotal children are not visited. Under a filler node they
          // are visited, and so they receive numbers.
          if (_value != null)
            continue;
        }

        child.EvaluateHelperInformationForMixed(ref number);

        this._descendantCount += child._descendantCount;
        _hasSubtotalChildren = (_hasSubtotalChildren || child._hasSubtotalChildren);
      }

      // Unlike the non-mixed pass, subtotal children are counted here too.
      _descendantCount += _children.Count;

      // notice we do not give a node number when there is no subtotal rows.
      if (_listSubtotalRows.Count == 0)
      {
        _nodeNumber = number++;
      }
    }

    internal bool EvaluateForMixed(ref Outline outlineInformation)
    {
      if (outlineInformation == null)
      {
        outlineInformation = new Outline();
      }

      outlineInformation.MergedRows = _mergedRows;

      return EvaluateForMixedRecursion(ref outlineInformation);
    }

    internal bool EvaluateForMixedRecursion(ref Outline outlineInformation)
    {
      OutlineDef def;
      OutlineMarkerTree child = null;
      // As in the web pass, this ends up holding the first subtotal child in list order, or 0.
      int totalsRow = 0;
      int totalsColumn = 0;

      if (_nodeDepth == 0)
      {
        return true;
      }

      def = new OutlineDef(_nodeDepth);

      for (int i = _children.Count - 1; i >= 0; --i)
      {
        child = _children[i];

        if (child._isSubtotal)
        {
          totalsRow = child._ogRowID ;
          totalsColumn = child._columnStartPosition;
          outlineInformation.AddSubtotalPosition(totalsRow);
          continue;
        }

        child.EvaluateForMixedRecursion(ref outlineInformation);
      }

      // If there is no text in the node then only recurse,
      // skip add this node.
      if (_value == null)
      {
        return true;
      }

      int subtotalRows = _listSubtotalRows.Count;

      if (subtotalRows > 0)
      {
        // With subtotals, both spans leave out one row: span 4 gives 3 and span 1 gives 0.
        if (_ogRowSpan == 1)
        {
          def.SpanOfTotalRange = 0;
          def.SpanOfGroupRange = 0;
        }
        else
        {
          def.SpanOfGroupRange = _ogRowSpan - 1;
          def.SpanOfTotalRange = _ogRowSpan - 1;
        }
      }
      else
      {
        def.SpanOfTotalRange = _ogRowSpan;
        def.SpanOfGroupRange = _ogRowSpan;
      }

      def.FirstSubtotalRow = totalsRow;
      def.FirstSubtotalColumn = totalsColumn;

      def.ColumnSpanForInsert = _columnSpan;
      def.StyleForInsert = _style;
      def.ColumnPositionForValue = _columnStartPosition;

      def.StyleForInsert = _style;
      def.InsertRow = _ogRowID;

      // The start is shifted by this node's mixed number, so row 8 on number 2 starts at 10.
      def.StartOfRange = _ogRowID + _nodeNumber;
      def.StartOfTotalRange = _ogRowID + _nodeNumber;

      if (subtotalRows > 0)
      {
        //EnumOutlinePosition.OUTLINE_POSITION_NONE should never occur if there are subtotal rows
        outlineInformation.HasSubtotals = true;
      }
      else
      {
        // only other possibility is _subtotalPosition == Outline.EnumOutlinePosition.OUTLINE_POSITION_NONE
        _subtotalPosition = Outline.EnumOutlinePosition.OUTLINE_POSITION_TOP;

        outlineInformation.HasSubtotals = false;
      }

      outlineInformation.Add(def);

      outlineInformation.OutlinePosition = _subtotalPosition;

      return true;
    }

    internal bool IsRoot
    {
      get
      {
        return this._isRoot;

      }
      set
      {
        _isRoot = value;

      }
    }

    internal void WriteDebugXML()
    {
      // The whole tree is nested under a single "mi" element, and its OuterXml is passed on as one
      // string.
      XmlDocument doc = new XmlDocument();
      XmlNode node = doc.CreateNode(XmlNodeType.Element, "mi", null);

      BuildXML(ref node);

      BelraBex.Utils.WriteXMLResult(node.OuterXml, "Debug", "[OutlineMarkerTree]");
    }

    /// <summary>
    /// Writes this node as an "omt" element, with its children inside it in child order.
    /// </summary>
    protected void BuildXML(ref XmlNode parentNode)
    {
      XmlNode selfNode;
      XmlAttribute attr;

      // New nodes are created from the parent's own document, because XmlNode.AppendChild rejects
      // a node that belongs to another document.
      XmlDocument doc = parentNode.OwnerDocument;

      selfNode = doc.CreateNode(XmlNodeType.Element, "omt", null);

      // Filler nodes with a null value are written without attributes, so only their nesting
      // shows.
      if (_value != null)
      {
        attr = doc.CreateAttribute("v");
        attr.Value = _value.ToString ();
        selfNode.Attributes.Append(attr);
        attr = doc.CreateAttribute("nn");
        attr.Value = _nodeNumber.ToString();
        selfNode.Attributes.Append(attr);
        attr = doc.CreateAttribute("nd");
        attr.Value = _nodeDepth.ToString();
        selfNode.Attributes.Append(attr);
        attr = doc.CreateAttribute("ed");
        attr.Value = _elementDepth.ToString();
        selfNode.Attributes.Append(attr); 
        attr = doc.CreateAttribute("s");
        attr.Value = _isSubtotal.ToString();
        selfNode.Attributes.Append(attr);
        attr = doc.CreateAttribute("rid");
        attr.Value = this._ogRowID.ToString();
        selfNode.Attributes.Append(attr);
        attr = doc.CreateAttribute("rs");
        attr.Value = _ogRowSpan.ToString();
        selfNode.Attributes.Append(attr);
        attr = doc.CreateAttribute("as");
        attr.Value = _adjustedSpan.ToString();
        selfNode.Attributes.Append(attr); 
        attr = doc.CreateAttribute("dc");
        attr.Value = this._descendantCount.ToString();
        selfNode.Attributes.Append(attr);
      }

      OutlineMarkerTree omt = null;
      for (int childNdx = 0; childNdx < _children.Count; childNdx++)
      {
        omt = _children[childNdx];
        omt.BuildXML(ref selfNode);
      }

      parentNode.AppendChild(selfNode);
    }
  }
}
