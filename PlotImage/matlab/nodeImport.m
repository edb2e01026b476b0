function Stress = nodeImport(filename)
%NODEIMPORT Numeric rows of a node stress file: Node, then one column per stress.
Stress = slabsize(filename);
end
