function S = NodeDepthStressImport(filename)
%NODEDEPTHSTRESSIMPORT Numeric rows of a node depth stress file: Node, X, Y, Depth, then one column
%   per variable (such as SXX).
S = slabsize(filename);
end
