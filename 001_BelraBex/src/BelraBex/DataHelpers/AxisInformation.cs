/*
 * Reads an axis description from XML and turns it into counts and lookup tables. Each descendant t
 * element is a title with a type (tp), a span (spn), a depth (dpt) and optional stl children.
 * EvaluateAxis walks the same t elements twice. The first pass counts columns, expanding type 3
 * and 4 titles into one column per stl child, and records custom group membership and where a
 * metric sits. The second pass maps each depth to an axis position and records how many columns
 * each title formats. The getters only read these results, so EvaluateAxis must have returned true
 * before the position lookups are used.
 */
using System;
using System.Xml.XPath;
using System.Collections;

namespace BelraBex.DataHelpers
{
    internal class AxisInformation{

        /// <summary>
        /// Starts as the number of t elements, then EvaluateAxis replaces it with the column count
        /// after custom groups are expanded.
        /// </summary>
        internal int    _countTitles;
        internal int    _countForms;
        internal int    _countCustomGroups;
        /// <summary>
        /// Only the constructor sets this to false, and EvaluateAxis only ever sets it to true, so
        /// once any evaluation sees a title of type 1 it stays true.
        /// </summary>
        internal bool   _hasMetric;
        internal bool   _metricIsLast;
        /// <summary>
        /// One entry per t element, in document order, holding how many columns that title formats.
        /// The array is sized to the expanded column count, so entries past the number of t
        /// elements stay zero.
        /// </summary>
        internal int[]  _subtitleCountArray;
        /// <summary>
        /// Maps a dpt value to the axis position where that depth starts. Its length is the
        /// expanded column count plus one, so a larger dpt throws and EvaluateAxis returns false.
        /// </summary>
        internal int[]  _depthToAxisPosition;
        /// <summary>
        /// One boxed int per expanded column: the 1-based index of the type 3 or 4 title that
        /// produced it, or -1 for a plain title.
        /// </summary>
        internal ArrayList      _customGroupInfo;


        /// <summary>
        /// The two position arrays stay null until EvaluateAxis runs, so GetSubtitleCountAt and
        /// GetAxisPositionAt need it to have succeeded first.
        /// </summary>
        internal AxisInformation(){

            _countTitles = 0;
            _countForms = 0;
            _hasMetric = false;
            _customGroupInfo = new ArrayList();
        }

        internal bool EvaluateAxis(XPathNavigator titleNodeNav) {

            XPathNavigator      curTitleNodeNav;
            XPathNodeIterator   titleNodeIterator;
            XPathNodeIterator   titleNodeSubIterator;
            string              titleType;
            int                 depth = 0;
            int                 span = 0;

          
            try {

                //for titleNavNodeIterator.
                //   set curTtitleNodeNav to that node
                titleNodeIterator = titleNodeNav.Select(".//t");
                _countTitles = titleNodeIterator.Count;
                _customGroupInfo = new ArrayList();
          
                int howManyInTotal=0;
                int titleIndex=0;

                _countCustomGroups = 0;

                // First pass: a type 3 or 4 title counts as one column per stl child, because the
                // decrement cancels the increment at the end of the loop; every other title counts
                // as one column. Example: titles of type 2, then 3 with three stl children, then 1
                // give 1 + 3 + 1 = 5 columns and custom group info [-1, 2, 2, 2, -1].
                while(titleNodeIterator.MoveNext()){
                    // This is reset for every title, so MetricIsLast ends true only when the last
                    // t element has type 1.
                    _metricIsLast = false;
                    titleIndex++;
                    curTitleNodeNav = titleNodeIterator.Current;
                    titleType = curTitleNodeNav.GetAttribute("tp", "");          
                    if(titleType != null && titleType.Length>0){
                    if(titleType.CompareTo("3") == 0 || titleType.CompareTo("4")==0){
                         _countCustomGroups++;
                         // A type 3 or 4 title with no stl children contributes no column and adds
                         // no custom group entry.
                         howManyInTotal--;
                         titleNodeSubIterator = curTitleNodeNav.Select("./stl");
                         howManyInTotal += titleNodeSubIterator.Count;
                         for(int k =0;k<titleNodeSubIterator.Count;k++)
                         {
                            _customGroupInfo.Add(titleIndex);
                         }
                    }
                    else
                   {
                        _customGroupInfo.Add(-1);
                    
                        if(titleType.CompareTo("1")==0)
                        {
                            _hasMetric = true;
                            _metricIsLast = true;
                        }
                   }            
                    }
                    else {
                        _customGroupInfo.Add(-1);
                    }
                    howManyInTotal++;

                }
                _countTitles = howManyInTotal;

                _subtitleCountArray = new int[_countTitles];
                _depthToAxisPosition = new int[howManyInTotal +1];

                int    index = 0;
                int    indexCountFormattingTitles = 0;
                string wantedTitleType;
                bool   isCustomGroup;
                bool   isCustomGroupAttr;
                
                //get iterator
                //   loop through iterator
                //     set current node
                titleNodeIterator = titleNodeNav.Select(".//t");
                // Second pass over the same elements: index is the running axis position, and each
                // title advances it by its own spn.
                while(titleNodeIterator.MoveNext()){
                
                
                    isCustomGroup = false;//Used for both attr and elements.
                    isCustomGroupAttr = false;//Attributes only.


                    // spn and dpt must be integers; if either is missing or non-numeric, int.Parse
                    // throws and the whole evaluation returns false.
                    curTitleNodeNav = titleNodeIterator.Current;

                    //span width of the column .. this is used if the column is a custom group ... (spanning)
                    span = int.Parse(curTitleNodeNav.GetAttribute("spn", ""));

                    //Current Depth
                    depth = int.Parse(curTitleNodeNav.GetAttribute("dpt", ""));
                    wantedTitleType = curTitleNodeNav.GetAttribute("tp", "");

                    if(wantedTitleType != null && wantedTitleType.Length>0){
                        //For elements ... custom group
                        isCustomGroup = wantedTitleType.CompareTo("3") == 0 ? true : false;

                        //For attributes ... new custom group
                        isCustomGroupAttr = wantedTitleType.CompareTo("4") == 0 ? true : false;
                    }

                    //Mapping dpt to index position.
                    _depthToAxisPosition[depth] = index;
                    //when title is an element, iterate through attributes or metrics and map to the same column
                    //as the element above it.
                    titleNodeSubIterator = curTitleNodeNav.Select("./stl");
                    

                    // Type 3: stl child k maps depth + k to index + k, one column each. The first
                    // child rewrites the entry just set for depth with the same value.
                    if(isCustomGroup){//Each attr will take 1 column.

                        int depthTmp = depth;
                        int idxTmp=0;                        

                        while(titleNodeSubIterator.MoveNext()){                                                        

                            _depthToAxisPosition[depthTmp++] = index + idxTmp; //element depth

                            idxTmp++;


                        }
                    }

                    // Type 4: each child advances the position by its own spn, or by 1 if that
                    // fails to parse. Example: depth 2, index 5 and child spans 2, 3, 1 map depth
                    // 3 to 7 and depth 4 to 10, and record 6 formatted columns for this title.
                    if(isCustomGroupAttr){
                        // Used to span elements next to attributes.
                        int extraCount = 0;
                        int tmpDept = depth + 1;
                        int indexeTmp = 0;
                        
                        while(titleNodeSubIterator.MoveNext()){
                        
                            int spanTmp = 1;                            

                            XPathNavigator curTempNode = titleNodeSubIterator.Current;

                             try{

                                spanTmp = int.Parse(curTempNode.GetAttribute("spn",""));

                             } catch {
                                spanTmp = 1;
                             }


                            if(indexeTmp >0){
                                _depthToAxisPosition[tmpDept++] = index + extraCount;                        
                            }


                            //we need to take the max col count of all the attributes and add it to the expected
                            // total for this axis.
                            extraCount += spanTmp;

                            indexeTmp++;

                        }                    

                        _subtitleCountArray[indexCountFormattingTitles] = extraCount;

                    }

                    //Because attributes get indenting properly we need to reset the subtitle count. 
                    if(!isCustomGroupAttr){
                        // Other titles format one column per stl child, or one column when they
                        // have none.
                        _subtitleCountArray[indexCountFormattingTitles] = titleNodeSubIterator.Count == 0 ? 1 : titleNodeSubIterator.Count;
                    }

                    index += span;

                    indexCountFormattingTitles ++;
                        
                }
              
                _countForms = 0;

                int itscount = _subtitleCountArray.GetLength(0);

                // CountForms is the sum of all per-title counts; the zero entries past the last
                // title add nothing.
                for(int i=0;i<itscount;i++){
                    _countForms += _subtitleCountArray[i];

                }
                return true;

            }

            catch(Exception e) {
                Logger.WriteLogEntry("Display", "Error", "BelraBex.DataHelpers.AxisInformation::EvaluateAxis", e.Message);
                return false;
            }

        }

        #region Properties

        internal int CountTitles {
            get { return _countTitles; }
        }
        internal int CountForms {
            get { return _countForms; }
        }
        internal int CountCustomGroups {
            get { return _countCustomGroups; }
        }

        internal bool MetricOnAxis{
            get{ return _hasMetric; }

        }
        
        internal bool MetricIsLast{
            get{ return _metricIsLast; }
        }

        internal int GetSubtitleCountAt(int position){
            return _subtitleCountArray[position];
        }

        internal int GetAxisPositionAt(int depth){
            return _depthToAxisPosition[depth];
        }

        /// <summary>
        /// Returns the 1-based index of the custom group title that produced column colPosition, or
        /// -1 for a plain title; colPosition must be below CountTitles.
        /// </summary>
        internal int GetCustomGroupDepth(int colPosition){
            return (int)_customGroupInfo[colPosition];
        }

        #endregion
    }

}
